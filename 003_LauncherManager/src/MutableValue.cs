/*
 * Holds one value of a selectable kind in fields Unity can serialize, and exposes it as a boxed
 * object through Value. The type field picks the active kind, and the typed properties, GetValue
 * and SetValue all dispatch on it. Vector2, Vector3, Vector4, Quaternion, Rect and Color share one
 * Vector4 slot. An enum is kept as its type's full name in stringValue plus its number in
 * intValue, with an unserialized cache rebuilt on first read. GetType maps a System.Type onto the
 * matching kind.
 */
using System;
using UnityEngine;
using LauncherManager.Helpers;
using LauncherManager.Extensions;
using Log = LauncherManager.LLog.Log;

namespace LauncherManager
{
    /// <summary>
    /// 通用值
    /// </summary>
    [Serializable]
    public class MutableValue : IValue<object>
    {
        /// <summary>
        /// Chooses which storage field below is active; changing it neither clears nor converts
        /// what is stored.
        /// </summary>
        [SerializeField]
        private MutableType type = MutableType.Int;

        [SerializeField]
        private int intValue = 0;
        [SerializeField]
        private float floatValue = 0f;
        [SerializeField]
        private bool boolValue = false;
        [SerializeField]
        private string stringValue = string.Empty;
        /// <summary>
        /// Shared slot for every four-float kind. For example, Rect(1,2,30,40) is stored as
        /// (1,2,30,40) and a Color as (r,g,b,a).
        /// </summary>
        [SerializeField]
        private Vector4 vector4Value = Vector4.zero;
        [SerializeField]
        private UnityEngine.Object objectValue = null;

        /// <summary>
        /// Not serialized, so it is null after loading; EnumValue rebuilds it from stringValue and
        /// intValue.
        /// </summary>
        private Enum enumValue = null;

        #region Constructor
        public MutableValue()
        {
            this.type = MutableType.Int;
        }

        public MutableValue(MutableType type)
        {
            this.type = type;
        }

        public MutableValue(MutableValue source)
        {
            Copy(source);
        }

        /// <summary>
        /// Copies every storage field whatever source.type is. objectValue ends up referring to the
        /// same object as in source, and a null source throws NullReferenceException.
        /// </summary>
        public void Copy(MutableValue source)
        {
            this.type = source.type;

            this.intValue = source.intValue;
            this.floatValue = source.floatValue;
            this.boolValue = source.boolValue;
            this.vector4Value = source.vector4Value;
            this.stringValue = source.stringValue;
            this.objectValue = source.objectValue;
            this.enumValue = source.enumValue;
        }
        #endregion

        #region Property
        public MutableType Type
        {
            get { return type; }
            // Leaves the old storage in place. For example, after switching from Int 5 to Float,
            // FloatValue reads whatever floatValue held, not 5.
            set { type = value; }
        }

        public object Value
        {
            get
            {
                // Dispatches on type through GetValue, so a Vector2 or Rect read builds a fresh
                // struct from the shared slot.
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        public int IntValue
        {
            get
            {
                Check(MutableType.Int);
                return this.intValue;
            }
            set
            {
                Check(MutableType.Int);
                this.intValue = value;
            }
        }

        public float FloatValue
        {
            get
            {
                Check(MutableType.Float);
                return this.floatValue;
            }
            set
            {
                Check(MutableType.Float);
                floatValue = value;
            }
        }

        public bool BoolValue
        {
            get
            {
                Check(MutableType.Bool);
                return this.boolValue;
            }
            set
            {
                Check(MutableType.Bool);
                this.boolValue = value;
            }
        }

        public string StringValue
        {
            get
            {
                Check(MutableType.String);
                return this.stringValue;
            }
            set
            {
                Check(MutableType.String);
                this.stringValue = value;
            }
        }

        public Vector2 Vector2Value
        {
            get
            {
                Check(MutableType.Vector2);
                return new Vector2(vector4Value.x, vector4Value.y);
            }
            set
            {
                Check(MutableType.Vector2);
                // Writes only x and y; z and w keep their earlier contents, whereas SetValue
                // zeroes the slot first.
                this.vector4Value.x = value.x;
                this.vector4Value.y = value.y;
            }
        }

        public Vector3 Vector3Value
        {
            get
            {
                Check(MutableType.Vector3);
                return new Vector3(vector4Value.x, vector4Value.y, vector4Value.z);
            }
            set
            {
                Check(MutableType.Vector3);
                this.vector4Value.x = value.x;
                this.vector4Value.y = value.y;
                this.vector4Value.z = value.z;
            }
        }

        public Vector4 Vector4Value
        {
            get
            {
                Check(MutableType.Vector4);
                return this.vector4Value;
            }
            set
            {
                Check(MutableType.Vector4);
                this.vector4Value = value;
            }
        }

        public Quaternion QuaternionValue
        {
            get
            {
                Check(MutableType.Quaternion);
                return new Quaternion(vector4Value.x, vector4Value.y, vector4Value.z, vector4Value.w);
            }
            set
            {
                Check(MutableType.Quaternion);
                this.vector4Value.x = value.x;
                this.vector4Value.y = value.y;
                this.vector4Value.z = value.z;
                this.vector4Value.w = value.w;
            }
        }

        public Rect RectValue
        {
            get
            {
                Check(MutableType.Rect);
                // z and w hold width and height.
                return new Rect(vector4Value.x, vector4Value.y, vector4Value.z, vector4Value.w);
            }
            set
            {
                Check(MutableType.Rect);
                this.vector4Value.x = value.x;
                this.vector4Value.y = value.y;
                this.vector4Value.z = value.width;
                this.vector4Value.w = value.height;
            }
        }

        public Color ColorValue
        {
            get
            {
                Check(MutableType.Color);
                return new Color(vector4Value.x, vector4Value.y, vector4Value.z, vector4Value.w);
            }
            set
            {
                Check(MutableType.Color);
                this.vector4Value.x = value.r;
                this.vector4Value.y = value.g;
                this.vector4Value.z = value.b;
                this.vector4Value.w = value.a;
            }
        }

        public System.Enum EnumValue
        {
            get
            {
                Check(MutableType.Enum);
                // The cache is rebuilt only when it is empty and a type name is stored; with no
                // name the getter returns null.
                if (enumValue == null && !string.IsNullOrEmpty(stringValue))
                {
                    var enumType = ReflectHelper.GetType(stringValue);
                    // The number is parsed as text. For example, intValue 2 gives the member with
                    // value 2, or a plain numeric value of the enum if no member has that value. A
                    // type name that cannot be resolved makes Parse fail.
                    this.enumValue = (System.Enum)Enum.Parse(enumType, this.intValue.ToString());
                }
                return this.enumValue;
            }
            set
            {
                Check(MutableType.Enum);
                this.enumValue = value;
                // Cleared first so that assigning null leaves no type name and later reads return
                // null; intValue keeps its old number.
                this.stringValue = string.Empty;

                if (value != null)
                {
                    this.stringValue = value.GetType().FullName;
                    // Convert.ToInt32 throws OverflowException when the enum's number does not fit
                    // in an int, such as a large ulong-based value.
                    this.intValue = Convert.ToInt32(value);
                }
            }
        }

        public UnityEngine.Object ObjectValue
        {
            get
            {
                Check(MutableType.Object);
                return this.objectValue;
            }
            set
            {
                Check(MutableType.Object);
                this.objectValue = value;
            }
        }

        public System.Type ValueType
        {
            get
            {
                // The Enum and Object kinds resolve their type from the name stored in
                // stringValue; the Null kind and any unlisted value give null.
                switch (type)
                {
                    default:
                        return null;
                    case MutableType.Int:
                        return typeof(int);
                    case MutableType.Float:
                        return typeof(float);
                    case MutableType.Bool:
                        return typeof(bool);
                    case MutableType.String:
                        return typeof(string);
                    case MutableType.Vector2:
                        return typeof(Vector2);
                    case MutableType.Vector3:
                        return typeof(Vector3);
                    case MutableType.Vector4:
                        return typeof(Vector4);
                    case MutableType.Quaternion:
                        return typeof(Quaternion);
                    case MutableType.Rect:
                        return typeof(Rect);
                    case MutableType.Color:
                        return typeof(Color);
                    case MutableType.Enum:
                    case MutableType.Object:
                        return ReflectHelper.GetType(stringValue);
                }
            }
        }
        #endregion

        /// <summary>
        /// 重置数据
        /// </summary>
        public void Reset()
        {
            // Clears the data only; type keeps its current kind.
            this.intValue = 0;
            this.floatValue = 0.0f;
            this.boolValue = false;
            this.stringValue = string.Empty;
            this.vector4Value = Vector4.zero;
            this.objectValue = null;
            this.enumValue = null;
        }

        public override string ToString()
        {
            // "Null" also covers the Null kind, an Enum with no stored type name, and an Object
            // kind with no reference.
            if (this.Value == null)
            {
                return "Null";
            }

            return this.Value.ToString();
        }

        /// <summary>
        /// 获取类型
        /// </summary>
        public static MutableType GetType(Type type)
        {
            // Exact type matches are tested first, then enums, then UnityEngine.Object subclasses.
            // For example, typeof(double) or typeof(long) give Null, and typeof(Texture2D) gives
            // Object.
            if (type == null)
            {
                return MutableType.Null;
            }
            else if (type == typeof(Int32))
            {
                return MutableType.Int;
            }
            else if (type == typeof(Single))
            {
                return MutableType.Float;
            }
            else if (type == typeof(Boolean))
            {
                return MutableType.Bool;
            }
            else if (type == typeof(String))
            {
                return MutableType.String;
            }
            else if (type == typeof(Vector2))
            {
                return MutableType.Vector2;
            }
            else if (type == typeof(Vector3))
            {
                return MutableType.Vector3;
            }
            else if (type == typeof(Vector4))
            {
                return MutableType.Vector4;
            }
            else if (type == typeof(Quaternion))
            {
                return MutableType.Quaternion;
            }
            else if (type == typeof(Rect))
            {
                return MutableType.Rect;
            }
            else if (type == typeof(Color))
            {
                return MutableType.Color;
            }
            else if (type.IsAssignableTo(typeof(Enum)))
            {
                return MutableType.Enum;
            }
            else if (type.IsAssignableTo(typeof(UnityEngine.Object)))
            {
                return MutableType.Object;
            }

            return MutableType.Null;
        }

        #region Private Method
        private bool Check(MutableType type)
        {
            if (this.type != type)
            {
                // The message uses the expected kind in lower case, for example "not a vector3
                // value".
                Log.Error(string.Format("The generic value object is not a {0} value", type.ToString().ToLower()));
                return false;
            }

            return true;
        }

        private object GetValue()
        {
            switch (type)
            {
                default:
                    return null;
                case MutableType.Int:
                    return intValue;
                case MutableType.Float:
                    return floatValue;
                case MutableType.Bool:
                    return boolValue;
                case MutableType.String:
                    return stringValue;
                case MutableType.Vector2:
                    return new Vector2(vector4Value.x, vector4Value.y);
                case MutableType.Vector3:
                    return new Vector3(vector4Value.x, vector4Value.y, vector4Value.z);
                case MutableType.Vector4:
                    return vector4Value;
                case MutableType.Quaternion:
                    return new Quaternion(vector4Value.x, vector4Value.y, vector4Value.z, vector4Value.w);
                case MutableType.Rect:
                    return new Rect(vector4Value.x, vector4Value.y, vector4Value.z, vector4Value.w);
                case MutableType.Color:
                    return new Color(vector4Value.x, vector4Value.y, vector4Value.z, vector4Value.w);
                case MutableType.Enum:
                    // Goes through EnumValue so the cache is rebuilt on demand.
                    return this.EnumValue;
                case MutableType.Object:
                    return objectValue;
            }
        }

        private void SetValue(object value)
        {
            // Kinds not listed below, such as Null, leave storage untouched.
            switch (type)
            {
                case MutableType.Int:
                    // Unboxing needs the exact boxed type: setting Value = 1 on a Float kind
                    // throws InvalidCastException, and null throws NullReferenceException for
                    // every value-type kind.
                    this.intValue = (int)value;
                    break;
                case MutableType.Float:
                    this.floatValue = (float)value;
                    break;
                case MutableType.Bool:
                    this.boolValue = (bool)value;
                    break;
                case MutableType.String:
                    this.stringValue = (string)value;
                    break;
                case MutableType.Vector2:
                    Vector2 v2 = (Vector2)value;
                    // Zeroed first so that z and w do not keep data from an earlier kind.
                    this.vector4Value = Vector4.zero;
                    this.vector4Value.x = v2.x;
                    this.vector4Value.y = v2.y;
                    break;
                case MutableType.Vector3:
                    Vector3 v3 = (Vector3)value;
                    this.vector4Value = Vector4.zero;
                    this.vector4Value.x = v3.x;
                    this.vector4Value.y = v3.y;
                    this.vector4Value.z = v3.z;
                    break;
                case MutableType.Vector4:
                    this.vector4Value = (Vector4)value;
                    break;
                case MutableType.Quaternion:
                    Quaternion q = (Quaternion)value;
                    this.vector4Value.x = q.x;
                    this.vector4Value.y = q.y;
                    this.vector4Value.z = q.z;
                    this.vector4Value.w = q.w;
                    break;
                case MutableType.Rect:
                    Rect rect = (Rect)value;
                    this.vector4Value.x = rect.x;
                    this.vector4Value.y = rect.y;
                    this.vector4Value.z = rect.width;
                    this.vector4Value.w = rect.height;
                    break;
                case MutableType.Color:
                    Color color = (Color)value;
                    this.vector4Value.x = color.r;
                    this.vector4Value.y = color.g;
                    this.vector4Value.z = color.b;
                    this.vector4Value.w = color.a;
                    break;
                case MutableType.Enum:
                    // Routed through EnumValue so the stored type name, the number and the cache
                    // stay in step.
                    this.EnumValue = (System.Enum)value;
                    break;
                case MutableType.Object:
                    // The cast succeeds for null or any UnityEngine.Object; any other object
                    // throws InvalidCastException.
                    this.objectValue = (UnityEngine.Object)value;
                    break;
            }
        }
        #endregion
    }
}
