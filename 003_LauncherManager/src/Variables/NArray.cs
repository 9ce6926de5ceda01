/*
 * Stores a typed array for Unity serialisation by keeping one backing array per storage kind and
 * using only the one that elementType selects. Vector2, Vector3, Vector4, Quaternion, Rect and
 * Color share vector4Values, and Int and Enum share intValues. Readers see an object[] cache that
 * InitArray builds by boxing each slot through Load. Writers change that cache and call
 * SaveChanges, which pushes each slot through Save and reloads it, so the cache holds normalised
 * values. With a positive id, Value, Reset, Resize, InitArray and SaveChanges forward to the
 * linked NArray; with id zero, reads give null and writes are dropped.
 */
using System;
using LauncherManager.Helpers;
using LauncherManager.LLog;
using LauncherManager.UData;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LauncherManager.Variables {
    [Serializable]
    public class NArray : NamedVariable, IValue<Array> {
        /// <summary>
        /// With a negative id the cache is built on first read. With a positive id the linked
        /// variable supplies it. Id zero, a missing link or a link to a non-NArray reads null.
        /// </summary>
        public new Array Value {
            get {
                if (id < 0) {
                    // Not linked
                    if (value == null) {
                        InitArray();
                    }
                    return value;
                }
                if (id == 0) {
                    return null;
                }
                var target = GetLinkedVariable() as NArray;
                if (target != null) {
                    // This reads through the linked variable's Value, which builds its cache on
                    // first read.
                    return target.Value;
                }
                return null;
            }
            // The whole cache array is replaced rather than individual slots; id zero drops the
            // write.
            set {
                if (id > 0) {
                    // Linked
                    var target = GetLinkedVariable() as NArray;
                    if (target != null) {
                        target.value = value;
                    }
                    return;
                }
                if (id == 0) {
                    return;
                }
                if (this.value == null) {
                    InitArray();
                }
                this.value = value;
            }
        }
        public override NamedVariableType Type => NamedVariableType.Array;

        /// <summary>
        /// Changing the element type discards all contents, because Reset empties every backing
        /// array and the cache. For example, switching a 4-slot Float array to Int leaves Length 0.
        /// Assigning the current kind does nothing and keeps the data.
        /// </summary>
        public NamedVariableType ElementType {
            get => elementType;
            set {
                if (elementType == value) {
                    return;
                }
                elementType = value;
                Reset();
                InitArray();
            }
        }
        /// <summary>
        /// Both accessors go through Value, so they also work on a linked array. A write stores the
        /// boxed value in the cache, then SaveChanges converts every slot and reads it back.
        /// Reading the same index therefore returns the normalised value: null written to a Color
        /// slot reads back as Color.white. Indices outside the cache make Array.GetValue or
        /// SetValue throw IndexOutOfRangeException.
        /// </summary>
        public object this[int index] {
            get {
                if (Value == null) {
                    return null;
                }
                return Value.GetValue(index);
            }
            set {
                if (Value == null) {
                    return;
                }
                Value.SetValue(value, index);
                SaveChanges();
            }
        }
        /// <summary>
        /// Counts the cache, not a backing array, and gives zero when Value is null, as it is for
        /// id zero.
        /// </summary>
        public int Length {
            get {
                if (Value == null) {
                    return 0;
                }
                return Value.Length;
            }
        }

        /// <summary>
        /// With no recorded type name, the CLR type follows from elementType, which gives null for
        /// Object and Enum. Once a name is recorded, it is resolved through ReflectHelper and kept
        /// in valueType.
        /// </summary>
        public override Type ValueType {
            get {
                if (string.IsNullOrEmpty(typeName)) {
                    return GetElementValueType();
                }
                return valueType ??= ReflectHelper.GetType(typeName);
            }
        }

        /// <summary>
        /// typeName holds the element type's full name as set by SetElementType or Copy. It stays
        /// empty for arrays made with the parameterless constructor.
        /// </summary>
        [SerializeField] private string            typeName          = string.Empty;
        [SerializeField] private NamedVariableType elementType       = NamedVariableType.Float;
        /// <summary>
        /// Only the array matching elementType is read or written. The others keep whatever length
        /// they had, since Resize touches just one of them while Reset and Copy replace all six.
        /// </summary>
        [SerializeField] private float[]           floatValues       = new float[0];
        [SerializeField] private int[]             intValues         = new int[0];
        [SerializeField] private bool[]            boolValues        = new bool[0];
        [SerializeField] private string[]          stringValues      = new string[0];
        [SerializeField] private Vector4[]         vector4Values     = new Vector4[0];
        [SerializeField] private Object[]          objectValues      = new Object[0];

        /// <summary>
        /// The boxed object[] view used by Value and the indexer is not serialised, so it starts
        /// null and Value rebuilds it on first read.
        /// </summary>
        private Array value     = null;
        private Type  valueType = null;

        public NArray() { }
        /// <summary>
        /// Fixes the element kind and records the exact CLR type; contents start empty.
        /// </summary>
        public NArray(Type type) {
            SetElementType(type);
        }
        /// <summary>
        /// A null array leaves the default Float kind with no data. Otherwise Reset sizes every
        /// backing array to the source length, and each element goes through Save and back through
        /// Load. For example, an int[] {1,2} gives intValues {1,2} and a cache of boxed ints 1 and
        /// 2.
        /// </summary>
        public NArray(Array array) {
            if (array == null) {
                return;
            }
            SetElementType(array.GetType().GetElementType());
            Reset(array.Length);
            for (int i = 0; i < value.Length; i++) {
                Save(i, array.GetValue(i));
                value.SetValue(Load(i), i);
            }
        }
        public NArray(NArray source) : base(source) { }

        public void Reset() {
            Reset(0);
        }
        /// <summary>
        /// Allocates all six backing arrays at the given length with default values: ints become 0,
        /// strings null and Vector4 slots zero. Load turns a zero slot into Color (0,0,0,0), not
        /// white. For a linked variable, the target is reset and this cache then takes the target's
        /// data.
        /// </summary>
        public void Reset(int length) {
            var variable = GetLinkedVariable();
            if (variable != null) {
                var target = variable as NArray;
                target.Reset(length);
                value = Value;
                return;
            }
            floatValues   = new float[length];
            intValues     = new int[length];
            boolValues    = new bool[length];
            stringValues  = new string[length];
            vector4Values = new Vector4[length];
            objectValues  = new Object[length];
            InitArray();
        }
        /// <summary>
        /// Negative lengths clamp to 0, and a length equal to the current cache length returns
        /// early. Only the backing array for the current kind is replaced, with the first min(old,
        /// new) slots copied across. Growing {1,2,3} to 5 keeps 1,2,3 at the front, and shrinking
        /// to 2 keeps 1,2. InitArray then rebuilds the cache at the new length.
        /// </summary>
        public void Resize(int newLength) {
            var variable = GetLinkedVariable();
            if (variable != null) {
                var target = variable as NArray;
                target.Resize(newLength);
                value = Value;
                return;
            }
            if (newLength < 0) {
                newLength = 0;
            }
            if (newLength == Length) {
                return;
            }
            switch (elementType) {
                case NamedVariableType.Float: {
                    var temp = new float[newLength];
                    TArray<float>.Reset(temp);
                    Array.Copy(floatValues, temp, Math.Min(floatValues.Length, newLength));
                    floatValues = temp;
                    break;
                }
                case NamedVariableType.Int:
                case NamedVariableType.Enum: {
                    var temp = new int[newLength];
                    TArray<int>.Reset(temp);
                    Array.Copy(intValues, temp, Math.Min(intValues.Length, newLength));
                    intValues = temp;
                    break;
                }
                case NamedVariableType.Bool: {
                    var temp = new bool[newLength];
                    TArray<bool>.Reset(temp);
                    Array.Copy(boolValues, temp, Math.Min(boolValues.Length, newLength));
                    boolValues = temp;
                    break;
                }
                case NamedVariableType.Object: {
                    var temp = new Object[newLength];
                    TArray<Object>.Reset(temp);
                    Array.Copy(objectValues, temp, Math.Min(objectValues.Length, newLength));
                    objectValues = temp;
                    break;
                }
                case NamedVariableType.String: {
                    var temp = new string[newLength];
                    TArray<string>.Reset(temp);
                    Array.Copy(stringValues, temp, Math.Min(stringValues.Length, newLength));
                    stringValues = temp;
                    break;
                }
                case NamedVariableType.Vector2:
                case NamedVariableType.Vector3:
                case NamedVariableType.Vector4:
                case NamedVariableType.Quaternion:
                case NamedVariableType.Rect:
                case NamedVariableType.Color: {
                    var temp = new Vector4[newLength];
                    // New Color slots are reset with Vector4.one, which Load reads as Color.white,
                    // the same colour Save uses for null. The other vector-like kinds reset to
                    // zero.
                    if (elementType == NamedVariableType.Color) {
                        TArray<Vector4>.Reset(temp, Vector4.one);
                    } else {
                        TArray<Vector4>.Reset(temp, Vector4.zero);
                    }
                    Array.Copy(vector4Values, temp, Math.Min(vector4Values.Length, newLength));
                    vector4Values = temp;
                    break;
                }
                default:
                    // The Array kind and any unlisted kind have no backing array, so Resize logs
                    // the kind and throws ArgumentOutOfRangeException.
                    LLog.Log.Error(elementType);
                    throw new ArgumentOutOfRangeException();
            }
            InitArray();
        }
        public override NamedVariable Clone() {
            return new NArray(this);
        }
        /// <summary>
        /// A source that is not an NArray is ignored entirely. Each backing array is copied into a
        /// fresh array, so later edits on either side do not reach the other's storage, though
        /// Object slots still refer to the same Unity objects. The type fields come along, and
        /// InitArray rebuilds the cache from the copied data.
        /// </summary>
        public override void Copy(NamedVariable source) {
            var target = source as NArray;
            if (target == null) {
                return;
            }
            base.Copy(source);
            int length     = target.floatValues.Length;
            floatValues = new float[length];
            Array.Copy(target.floatValues, floatValues, length);
            length   = target.intValues.Length;
            intValues = new int[length];
            Array.Copy(target.intValues, intValues, length);
            length    = target.boolValues.Length;
            boolValues = new bool[length];
            Array.Copy(target.boolValues, boolValues, length);
            length       = target.stringValues.Length;
            stringValues = new string[length];
            Array.Copy(target.stringValues, stringValues, length);
            length        = target.vector4Values.Length;
            vector4Values = new Vector4[length];
            Array.Copy(target.vector4Values, vector4Values, length);
            length      = target.objectValues.Length;
            objectValues = new Object[length];
            Array.Copy(target.objectValues, objectValues, length);
            elementType = target.elementType;
            valueType   = target.valueType;
            typeName    = target.typeName;
            InitArray();
        }
        /// <summary>
        /// Arrays of different length order by length. Equal lengths, or a target that is not an
        /// NArray, return int.MinValue, which NCondition treats as a comparison it cannot answer.
        /// </summary>
        public override int CompareTo(object target) {
            var val = target as NArray;
            if (val == null) {
                return int.MinValue;
            }
            if (Length != val.Length) {
                return Length.CompareTo(val.Length);
            }
            return int.MinValue;
        }
        /// <summary>
        /// Prints the element type name and the length. With an empty typeName, a Float array of 3
        /// resolves ValueType to typeof(float) and prints "Single[3]". An Object array of 2 has no
        /// derived type and falls back to the kind's name, printing "Object[2]".
        /// </summary>
        public override string ToString() {
            if (Value == null) {
                return "Null";
            }
            if (ValueType != null) {
                return string.Format("{0}[{1}]", ValueType.Name, Length);
            }
            return string.Format("{0}[{1}]", elementType, Length);
        }
        public static implicit operator Array(NArray value) {
            return value.Value;
        }

        /// <summary>
        /// When linked, the cache becomes the linked variable's cache, so both share one array.
        /// Otherwise a new object[] is filled by boxing each backing slot through Load. For
        /// example, the Vector3 kind with vector4Values {(1,2,3,4)} yields a cache holding Vector3
        /// (1,2,3), with w dropped.
        /// </summary>
        private void InitArray() {
            var variable = GetLinkedVariable();
            if (variable != null) {
                var target = variable as NArray;
                value = target.Value;
                return;
            }
            Array data = GetArray();
            if (data == null) {
                value = new object[0];
                return;
            }
            value = new object[data.Length];
            for (int i = 0; i < value.Length; i++) {
                value.SetValue(Load(i), i);
            }
        }
        /// <summary>
        /// Every cache slot is written through Save and then replaced by Load's result, so the
        /// cache matches what is stored. A null in a Quaternion slot becomes Quaternion.identity,
        /// and a Rect (1,2,3,4) is kept as Vector4 (1,2,3,4). Linked variables save on the target
        /// instead.
        /// </summary>
        public void SaveChanges() {
            var variable = GetLinkedVariable();
            if (variable != null) {
                var target = variable as NArray;
                target.SaveChanges();
                return;
            }
            for (int i = 0; i < value.Length; i++) {
                Save(i, value.GetValue(i));
                value.SetValue(Load(i), i);
            }
        }

        /// <summary>
        /// Enum shares intValues, and the six vector-like kinds share vector4Values. Array and any
        /// unlisted kind log and throw.
        /// </summary>
        private Array GetArray() {
            switch (elementType) {
                case NamedVariableType.Float:
                    return floatValues;
                case NamedVariableType.Int:
                case NamedVariableType.Enum:
                    return intValues;
                case NamedVariableType.Bool:
                    return boolValues;
                case NamedVariableType.Object:
                    return objectValues;
                case NamedVariableType.String:
                    return stringValues;
                case NamedVariableType.Vector2:
                case NamedVariableType.Vector3:
                case NamedVariableType.Vector4:
                case NamedVariableType.Quaternion:
                case NamedVariableType.Rect:
                case NamedVariableType.Color:
                    return vector4Values;
                default:
                    LLog.Log.Error(elementType);
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Vector-like kinds rebuild from the stored Vector4 components, with Rect taking them as
        /// x, y, width, height. Enum slots go through Enum.ToObject with ValueType, so ValueType
        /// must resolve to the enum type. With no recorded typeName it is null, and Enum.ToObject
        /// throws ArgumentNullException.
        /// </summary>
        private object Load(int index) {
            switch (elementType) {
                case NamedVariableType.Float:
                    return floatValues[index];
                case NamedVariableType.Int:
                    return intValues[index];
                case NamedVariableType.Bool:
                    return boolValues[index];
                case NamedVariableType.String:
                    return stringValues[index];
                case NamedVariableType.Vector2: {
                    var variable = vector4Values[index];
                    return new Vector2(variable.x, variable.y);
                }
                case NamedVariableType.Vector3: {
                    var variable = vector4Values[index];
                    return new Vector3(variable.x, variable.y, variable.z);
                }
                case NamedVariableType.Vector4:
                    return vector4Values[index];
                case NamedVariableType.Color: {
                    var variable = vector4Values[index];
                    return new Color(variable.x, variable.y, variable.z, variable.w);
                }
                case NamedVariableType.Rect: {
                    var variable = vector4Values[index];
                    return new Rect(variable.x, variable.y, variable.z, variable.w);
                }
                case NamedVariableType.Quaternion: {
                    var variable = vector4Values[index];
                    return new Quaternion(variable.x, variable.y, variable.z, variable.w);
                }
                case NamedVariableType.Object:
                    return objectValues[index];
                case NamedVariableType.Enum:
                    return Enum.ToObject(ValueType, intValues[index]);
                case NamedVariableType.Array:
                    LLog.Log.Error("Nested arrays are not supported yet!");
                    return null;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// The casts are unboxing casts, so the object must hold exactly the element type: a boxed
        /// int written to a Float array throws InvalidCastException. Null stores the kind's
        /// default: 0, false, null, zero vectors, an empty Rect, Quaternion.identity or
        /// Color.white. Vector2 and Vector3 widen to Vector4 with the missing components set to 0.
        /// Enum goes through Convert.ToInt32, which accepts a boxed enum.
        /// </summary>
        private void Save(int index, object value) {
            switch (elementType) {
                case NamedVariableType.Float:
                    floatValues[index] = value != null ? (float)value : 0f;
                    break;
                case NamedVariableType.Int:
                    intValues[index] = value != null ? (int)value : 0;
                    break;
                case NamedVariableType.Bool:
                    boolValues[index] = value != null && (bool)value;
                    break;
                case NamedVariableType.String:
                    stringValues[index] = value as string;
                    break;
                case NamedVariableType.Vector2: {
                    var variable = value != null ? (Vector2)value : Vector2.zero;
                    vector4Values[index] = variable;
                    break;
                }
                case NamedVariableType.Vector3: {
                    var variable = value != null ? (Vector3)value : Vector3.zero;
                    vector4Values[index] = variable;
                    break;
                }
                case NamedVariableType.Vector4:
                    vector4Values[index] = value != null ? (Vector4)value : Vector4.zero;
                    break;
                case NamedVariableType.Color: {
                    var variable = value != null ? (Color)value : Color.white;
                    vector4Values[index] = variable;
                    break;
                }
                case NamedVariableType.Rect: {
                    var variable = value != null ? (Rect)value : new Rect(0, 0, 0, 0);
                    vector4Values[index] = new Vector4(variable.x, variable.y, variable.width, variable.height);
                    break;
                }
                case NamedVariableType.Quaternion: {
                    var variable = value != null ? (Quaternion)value : Quaternion.identity;
                    vector4Values[index] = new Vector4(variable.x, variable.y, variable.z, variable.w);
                    break;
                }
                case NamedVariableType.Object:
                    objectValues[index] = value as Object;
                    break;
                case NamedVariableType.Enum:
                    intValues[index] = Convert.ToInt32(value);
                    break;
                case NamedVariableType.Array:
                    LLog.Log.Error("Nested arrays are not supported yet!");
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The name and CLR type are recorded before the kind is chosen, so ValueType reports the
        /// exact type, such as a specific enum. Exact matches are tried first, then any enum, then
        /// any UnityEngine.Object subclass. A type matching none is reported through
        /// LLog.Log.Exception. Setting ElementType here clears the contents when the kind changes.
        /// </summary>
        private void SetElementType(Type type) {
            if (type == null) {
                LLog.Log.Exception(new ArgumentNullException(nameof(type)));
            }
            typeName  = type.FullName;
            valueType = type;
            if (type == typeof(float)) {
                ElementType = NamedVariableType.Float;
            } else if (type == typeof(int)) {
                ElementType = NamedVariableType.Int;
            } else if (type == typeof(bool)) {
                ElementType = NamedVariableType.Bool;
            } else if (type == typeof(string)) {
                ElementType = NamedVariableType.String;
            } else if (type == typeof(Vector2)) {
                ElementType = NamedVariableType.Vector2;
            } else if (type == typeof(Vector3)) {
                ElementType = NamedVariableType.Vector3;
            } else if (type == typeof(Vector4)) {
                ElementType = NamedVariableType.Vector4;
            } else if (type == typeof(Quaternion)) {
                ElementType = NamedVariableType.Quaternion;
            } else if (type == typeof(Color)) {
                ElementType = NamedVariableType.Color;
            } else if (type == typeof(Rect)) {
                ElementType = NamedVariableType.Rect;
            } else if (ReflectHelper.IsAssignableTo(type, typeof(Enum))) {
                ElementType = NamedVariableType.Enum;
            } else if (ReflectHelper.IsAssignableTo(type, typeof(Object))) {
                ElementType = NamedVariableType.Object;
            } else {
                LLog.Log.Exception(new NotSupportedException(nameof(type)));
            }
        }
        /// <summary>
        /// Used when no type name is recorded. Object, Enum and Array have no fixed type and give
        /// null.
        /// </summary>
        private Type GetElementValueType() {
            switch (elementType) {
                case NamedVariableType.Float:
                    return typeof(float);
                case NamedVariableType.Int:
                    return typeof(int);
                case NamedVariableType.Bool:
                    return typeof(bool);
                case NamedVariableType.String:
                    return typeof(string);
                case NamedVariableType.Vector2:
                    return typeof(Vector2);
                case NamedVariableType.Vector3:
                    return typeof(Vector3);
                case NamedVariableType.Vector4:
                    return typeof(Vector4);
                case NamedVariableType.Quaternion:
                    return typeof(Quaternion);
                case NamedVariableType.Color:
                    return typeof(Color);
                case NamedVariableType.Rect:
                    return typeof(Rect);
            }
            return null;
        }
        /// <summary>
        /// The non-generic setter casts to Array, so a non-array object throws
        /// InvalidCastException.
        /// </summary>
        object IValue.Value {
            get => Value;
            set => Value = (Array)value;
        }
    }

}
