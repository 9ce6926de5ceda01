/*
 * Extends the keyed data set with list and array values. Each key is recorded in keysList with a
 * type flag from 101 to 115 and an index into one of fifteen serialized storage lists, one per
 * element kind. Writes come in through the typed SetX methods or through SetData, which maps array
 * and List types onto those setters and passes everything else to the base class. Reads come
 * through the typed GetX methods or through GetData, which can also convert the stored list into
 * an array or a List of another compatible element type. TypeToFlag maps an element type to a flag
 * and GetValueArrayByType maps a flag to a storage list, so the two must be kept in step. Each
 * stored list sits in a small serializable wrapper; enum and UnityEngine.Object wrappers also keep
 * the element type's full name so the typed list can be rebuilt on read.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LauncherManager.LLog;
using LLog = LauncherManager.LLog;
using LauncherManager.Helpers;

namespace LauncherManager.UData
{
    [Serializable]
    public partial class UFullDataSet : UDataSet
    {
        /// <summary>
        /// Attaches to each wrapper class below the array and List types it stands for, keeping the
        /// types in the order they were given.
        /// </summary>
        public class ListSupportTypeAttribute : Attribute
        {
            public Type[] Types {
                get {
                    return types;
                }
            }
            Type[] types = new Type[0];
            public ListSupportTypeAttribute(params Type[] types)
            {
                this.types = types;
            }
        }
        /// <summary>
        /// Base of the per-kind wrappers held in the storage lists. SetValue replaces the wrapper's
        /// contents from an untyped list and GetValue returns them as a typed list; ConvertObject
        /// calls GetValue to unwrap a stored entry.
        /// </summary>
        public abstract class UDataList {
            public abstract void SetValue(object list);
            public abstract object GetValue();
        }


        /// <summary>
        /// Type flags recorded with each key in keysList. Each one is produced by TypeToFlag and
        /// selects one storage list in GetValueArrayByType, so each value here must keep naming the
        /// same list, or entries already recorded would point at the wrong one.
        /// </summary>
        public const int IntsValFlag = 101;
        public const int FloatsValFlag = 102;
        public const int BoolsValFlag = 103;
        public const int StringsValFlag = 104;
        public const int Vector2sValFlag = 105;
        public const int Vector3sValFlag = 106;
        public const int Vector4sValFlag = 107;
        public const int QuaternionsValFlag = 108;
        public const int RectsValFlag = 109;
        public const int ColorsValFlag = 110;
        public const int CurvesValFlag = 111;
        public const int GradientsValFlag = 112;
        public const int LayerMasksValFlag = 113;
        public const int UObjectsValFlag = 114;
        public const int EnumsValFlag = 115;

        /// <summary>
        /// Storage lists, one per element kind. A key's KeyValue.Index is a position in the list
        /// that its flag selects; the code here only appends to these lists, in SetValues,
        /// SetObjects and SetEnums.
        /// </summary>
        [SerializeField]
        private List<IntList> intsVals = new List<IntList>();
        [SerializeField]
        private List<FloatList> floatsVals = new List<FloatList>();
        [SerializeField]
        private List<BoolList> boolsVals = new List<BoolList>();
        [SerializeField]
        private List<StringList> stringsVals = new List<StringList>();
        [SerializeField]
        private List<Vector2List> vector2sVals = new List<Vector2List>();
        [SerializeField]
        private List<Vector3List> vector3sVals = new List<Vector3List>();
        [SerializeField]
        private List<Vector4List> vector4sVals = new List<Vector4List>();
        [SerializeField]
        private List<QuaternionList> quaternionsVals = new List<QuaternionList>();
        [SerializeField]
        private List<RectList> rectsVals = new List<RectList>();
        [SerializeField]
        private List<ColorList> colorsVals = new List<ColorList>();
        [SerializeField]
        private List<CurveList> curvesVals = new List<CurveList>();
        [SerializeField]
        private List<GradientList> gradientsVals = new List<GradientList>();
        [SerializeField]
        private List<LayerMaskList> layerMasksVals = new List<LayerMaskList>();
        [SerializeField]
        private List<ObjectList> objectsVals = new List<ObjectList>();
        [SerializeField]
        private List<EnumList> enumsVals = new List<EnumList>();

#region Accessor
        /// <summary>
        /// The typed getters all work the same way. TryGetValue looks up the wrapper for the key,
        /// and the result wraps its Value, which is the stored list itself and not a copy, so
        /// changing the returned list changes the stored data. When no wrapper is found, the result
        /// is Failed.
        /// </summary>
        public TResult<List<int>> GetInts(string key)
        {
            IntList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<int>>.Succeed(vs.Value);
            }
            return TResult<List<int>>.Failed;
        }
        /// <summary>
        /// The typed setters pass the matching storage list to SetValues, which copies the given
        /// elements into the wrapper; a null list leaves an empty stored list.
        /// </summary>
        public void SetInts(string key, List<int> value)
        {
            SetValues(key, intsVals, value);
        }
        public TResult<List<float>> GetFloats(string key)
        {
            FloatList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<float>>.Succeed(vs.Value);
            }
            return TResult<List<float>>.Failed;
        }
        public void SetFloats(string key, List<float> value)
        {
            SetValues(key, floatsVals, value);
        }

        public TResult<List<bool>> GetBools(string key)
        {
            BoolList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<bool>>.Succeed(vs.Value);
            }
            return TResult<List<bool>>.Failed;
        }
        public void SetBools(string key, List<bool> value)
        {
            SetValues(key, boolsVals, value);
        }

        public TResult<List<string>> GetStrings(string key)
        {
            StringList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<string>>.Succeed(vs.Value);
            }
            return TResult<List<string>>.Failed;
        }
        public void SetStrings(string key, List<string> value)
        {
            SetValues(key, stringsVals, value);
        }


        public TResult<List<Vector2>> GetVector2s(string key)
        {
            Vector2List vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Vector2>>.Succeed(vs.Value);
            }
            return TResult<List<Vector2>>.Failed;
        }
        public void SetVector2s(string key, List<Vector2> value)
        {
            SetValues(key, vector2sVals, value);
        }

        public TResult<List<Vector3>> GetVector3s(string key)
        {
            Vector3List vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Vector3>>.Succeed(vs.Value);
            }
            return TResult<List<Vector3>>.Failed;
        }
        public void SetVector3s(string key, List<Vector3> value)
        {
            SetValues(key, vector3sVals, value);
        }


        public TResult<List<Vector4>> GetVector4s(string key)
        {
            Vector4List vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Vector4>>.Succeed(vs.Value);
            }
            return TResult<List<Vector4>>.Failed;
        }
        public void SetVector4s(string key, List<Vector4> value)
        {
            SetValues(key, vector4sVals, value);
        }

        public TResult<List<Quaternion>> GetQuaternions(string key)
        {
            QuaternionList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Quaternion>>.Succeed(vs.Value);
            }
            return TResult<List<Quaternion>>.Failed;
        }
        public void SetQuaternions(string key, List<Quaternion> value)
        {
            SetValues(key, quaternionsVals, value);
        }

        public TResult<List<Rect>> GetRects(string key)
        {
            RectList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Rect>>.Succeed(vs.Value);
            }
            return TResult<List<Rect>>.Failed;
        }
        public void SetRects(string key, List<Rect> value)
        {
            SetValues(key, rectsVals, value);
        }

        public TResult<List<Color>> GetColors(string key)
        {
            ColorList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Color>>.Succeed(vs.Value);
            }
            return TResult<List<Color>>.Failed;
        }
        public void SetColors(string key, List<Color> value)
        {
            SetValues(key, colorsVals, value);
        }

        public TResult<List<Gradient>> GetGradients(string key)
        {
            GradientList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Gradient>>.Succeed(vs.Value);
            }
            return TResult<List<Gradient>>.Failed;
        }
        public void SetGradients(string key, List<Gradient> value)
        {
            SetValues(key, gradientsVals, value);
        }

        public TResult<List<LayerMask>> GetLayerMasks(string key)
        {
            LayerMaskList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<LayerMask>>.Succeed(vs.Value);
            }
            return TResult<List<LayerMask>>.Failed;
        }
        public void SetLayerMasks(string key, List<LayerMask> value)
        {
            SetValues(key, layerMasksVals, value);
        }

        public TResult<List<AnimationCurve>> GetCurves(string key)
        {
            CurveList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<AnimationCurve>>.Succeed(vs.Value);
            }
            return TResult<List<AnimationCurve>>.Failed;
        }
        public void SetCurves(string key, List<AnimationCurve> value)
        {
            SetValues(key, curvesVals, value);
        }

        public TResult<List<T>> GetObjects<T>(string key) where T : UnityEngine.Object
        {
            ObjectList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<T>>.Succeed(vs.GetValues<T>());
            }
            return TResult<List<T>>.Failed;
        }
        /// <summary>
        /// Goes through the non-generic SetObjects with typeof(T), which records T as the stored
        /// element type for this key.
        /// </summary>
        public void SetObjects<T>(string key, List<T> value) where T : UnityEngine.Object
        {
            SetObjects(key, typeof(T), value);
        }

        /// <summary>
        /// Rebuilds each stored number as a value of the recorded enum type. When that type name
        /// does not resolve, every element comes back as null.
        /// </summary>
        public TResult<List<Enum>> GetEnums<T>(string key)
        {
            EnumList vs;
            if (TryGetValue(key, out vs)) {
                return TResult<List<Enum>>.Succeed(vs.Enums);
            }
            return TResult<List<Enum>>.Failed;
        }
        /// <summary>
        /// Unlike the non-generic SetEnums, this goes through SetValues. The flag therefore comes
        /// from TypeToFlag(List&lt;T&gt;), and the recorded enum type is that of the first non-null
        /// element, not T itself.
        /// </summary>
        public void SetEnums<T>(string key, List<T> value)
        {
            SetValues(key, enumsVals, value);
        }

#endregion

        /// <summary>
        /// For array or List types, fetches the stored value for the key and returns it unchanged
        /// when its runtime type is exactly the requested one. Otherwise it builds a new array or
        /// List of the requested element type and copies the elements across. Other types go to the
        /// base class.
        /// </summary>
        public override TResult<object> GetData(string key, Type type)
        {
            if (!ReflectHelper.IsArrayOrList(type)) {
                return base.GetData(key, type);
            } else if (!CheckTypeAndKey(type, key)) {
                return TResult<object>.Failed;
            }

            TResult<object> val = GetData(key);
            if (!val.Result) {
                return val;
            }
            // When the stored value is, for example, a List<int> and int[] is requested, the types
            // differ, so the copy below runs.
            Type listType = val.Value.GetType();
            if (listType == type) {
                return val;
            }
            // A stored value that is not a list cannot be converted, so the read fails.
            IList list = val.Value as IList;
            if (list == null) {
                return TResult<object>.Failed;
            }
            int count = list.Count;
            Type elementType = ReflectHelper.GetArrayOrListElementType(type);
            // oriElementType comes from the stored list's runtime type, which can differ from the
            // requested element type.
            Type oriElementType = ReflectHelper.GetArrayOrListElementType(list.GetType());
            // The two element types must be related in one direction or the other. Example: a list
            // of Texture requested as List<Texture2D> passes because Texture2D is assignable to
            // Texture, and the per-element check below then drops each element that is not a
            // Texture2D.
            if (!ReflectHelper.IsAssignableTo(elementType, oriElementType) && !ReflectHelper.IsAssignableTo(oriElementType, elementType)) {
                return TResult<object>.Failed;
            }

            IList res = null;
            bool isList = false;
            // Arrays are created at full length and filled by index. Lists are created empty
            // through ReflectHelper and filled with Add, which is what isList selects.
            if (type.IsArray) {
                res = Array.CreateInstance(elementType, count);
            } else {
                Type subType = typeof(List<>).MakeGenericType(elementType);
                res = ReflectHelper.Create(subType) as IList;
                isList = true;
            }
            for (int i = 0; i < count; i++) {
                object obj = list[i];
                // An element that does not fit the requested element type becomes null instead of
                // failing the whole read.
                if (obj != null && !ReflectHelper.IsAssignableTo(obj.GetType(), elementType)) {
                    obj = null;
                }
                if (isList) {
                    res.Add(obj);
                } else {
                    res[i] = obj;
                }
            }
            return TResult<object>.Succeed(res);
        }

        /// <summary>
        /// Validates the type and key first, then sends non-list types to the base class. Arrays
        /// are copied into new Lists because each wrapper's SetValue accepts only the List form and
        /// treats anything else as empty; a null array stays null and so stores an empty list.
        /// Example: SetData(typeof(float[]), "w", new[] {1f, 2f}) calls SetFloats with a
        /// two-element List&lt;float&gt;.
        /// </summary>
        public override void SetData(Type type, string key, object value)
        {
            if (!CheckTypeAndKey(type, key)) {
                return;
            } else if (!ReflectHelper.IsArrayOrList(type)) {
                base.SetData(type, key, value);
                return;
            }

            if (type == typeof(List<int>)) {
                SetInts(key, (List<int>)value);
            } else if (type == typeof(int[])) {
                SetInts(key, value == null ? null : new List<int>((int[])value));
            } else if (type == typeof(float[])) {
                SetFloats(key, value == null ? null : new List<float>((float[])value));
            } else if (type == typeof(List<float>)) {
                SetFloats(key, (List<float>)value);
            } else if (type == typeof(List<bool>)) {
                SetBools(key, (List<bool>)value);
            } else if (type == typeof(bool[])) {
                SetBools(key, value == null ? null : new List<bool>((bool[])value));
            } else if (type == typeof(List<string>)) {
                SetStrings(key, (List<string>)value);
            } else if (type == typeof(string[])) {
                SetStrings(key, value == null ? null : new List<string>((string[])value));
            } else if (type == typeof(Vector2[])) {
                SetVector2s(key, value == null ? null : new List<Vector2>((Vector2[])value));
            } else if (type == typeof(List<Vector2>)) {
                SetVector2s(key, (List<Vector2>)value);
            } else if (type == typeof(Vector3[])) {
                SetVector3s(key, value == null ? null : new List<Vector3>((Vector3[])value));
            } else if (type == typeof(List<Vector3>)) {
                SetVector3s(key, (List<Vector3>)value);
            } else if (type == typeof(List<Vector4>)) {
                SetVector4s(key, (List<Vector4>)value);
            } else if (type == typeof(Vector4[])) {
                SetVector4s(key, value == null ? null : new List<Vector4>((Vector4[])value));
            } else if (type == typeof(List<Quaternion>)) {
                SetQuaternions(key, (List<Quaternion>)value);
            } else if (type == typeof(Quaternion[])) {
                SetQuaternions(key, value == null ? null : new List<Quaternion>((Quaternion[])value));
            } else if (type == typeof(List<Rect>)) {
                SetRects(key, (List<Rect>)value);
            } else if (type == typeof(Rect[])) {
                SetRects(key, value == null ? null : new List<Rect>((Rect[])value));
            } else if (type == typeof(Color[])) {
                SetColors(key, value == null ? null : new List<Color>((Color[])value));
            } else if (type == typeof(List<Color>)) {
                SetColors(key, (List<Color>)value);
            } else if (type == typeof(List<Gradient>)) {
                SetGradients(key, (List<Gradient>)value);
            } else if (type == typeof(Gradient[])) {
                SetGradients(key, value == null ? null : new List<Gradient>((Gradient[])value));
            } else if (type == typeof(List<LayerMask>)) {
                SetLayerMasks(key, (List<LayerMask>)value);
            } else if (type == typeof(LayerMask[])) {
                SetLayerMasks(key, value == null ? null : new List<LayerMask>((LayerMask[])value));
            } else if (type == typeof(AnimationCurve[])) {
                SetCurves(key, value == null ? null : new List<AnimationCurve>((AnimationCurve[])value));
            } else if (type == typeof(List<AnimationCurve>)) {
                SetCurves(key, (List<AnimationCurve>)value);
            } else {
                // Types with no exact match are routed by element type. UnityEngine.Object
                // subclasses and enums get their own storage, and anything else goes to the base
                // class. A value that is not an IList becomes null here and so stores an empty
                // list.
                Type elementType = ReflectHelper.GetArrayOrListElementType(type);
                if (ReflectHelper.IsAssignableTo<UnityEngine.Object>(elementType)) {
                    SetObjects(key, elementType, value as IList);
                } else if (ReflectHelper.IsAssignableTo<Enum>(elementType)) {
                    SetEnums(key, elementType, value as IList);
                } else {
                    base.SetData(type, key, value);
                }
            }
        }

        /// <summary>
        /// A stored wrapper is unwrapped into the typed list built by its GetValue, which is a new
        /// list on each call; any other object is left to the base class.
        /// </summary>
        protected override object ConvertObject(object obj)
        {
            if (obj != null && ReflectHelper.IsAssignableTo<UDataList>(obj.GetType())) {
                return (obj as UDataList).GetValue();
            }
            return base.ConvertObject(obj);
        }

        /// <summary>
        /// Flags below 100 belong to the base class. 101 to 115 select one of the lists here, and
        /// the mapping must match TypeToFlag. An unknown flag above 100 returns null.
        /// </summary>
        protected override IList GetValueArrayByType(int type)
        {
            if (type < 100) {
                return base.GetValueArrayByType(type);
            }
            switch (type) {
            case IntsValFlag:
                return intsVals;
            case FloatsValFlag:
                return floatsVals;
            case BoolsValFlag:
                return boolsVals;
            case StringsValFlag:
                return stringsVals;
            case Vector2sValFlag:
                return vector2sVals;
            case Vector3sValFlag:
                return vector3sVals;
            case Vector4sValFlag:
                return vector4sVals;
            case QuaternionsValFlag:
                return quaternionsVals;
            case RectsValFlag:
                return rectsVals;
            case ColorsValFlag:
                return colorsVals;
            case CurvesValFlag:
                return curvesVals;
            case GradientsValFlag:
                return gradientsVals;
            case LayerMasksValFlag:
                return layerMasksVals;
            case UObjectsValFlag:
                return objectsVals;
            case EnumsValFlag:
                return enumsVals;
            }
            // A flag of exactly 100 also reaches this line, because only values below 100 go to
            // the base class.
            return null;
        }

        /// <summary>
        /// Maps an array or List type to the flag of the storage list for its element type, and
        /// sends non-list types to the base class. Both int[] and List&lt;int&gt; give IntsValFlag
        /// (101). Element types that have no storage list here get the base class's ObjectValFlag.
        /// </summary>
        protected override int TypeToFlag(Type type)
        {
            if (!ReflectHelper.IsArrayOrList(type)) {
                return base.TypeToFlag(type);
            }
            type = ReflectHelper.GetArrayOrListElementType(type);
            if (type == typeof(int)) {
                return IntsValFlag;
            } else if (type == typeof(float)) {
                return FloatsValFlag;
            } else if (type == typeof(bool)) {
                return BoolsValFlag;
            } else if (type == typeof(string)) {
                return StringsValFlag;
            } else if (type == typeof(Vector2)) {
                return Vector2sValFlag;
            } else if (type == typeof(Vector3)) {
                return Vector3sValFlag;
            } else if (type == typeof(Vector4)) {
                return Vector4sValFlag;
            } else if (type == typeof(Quaternion)) {
                return QuaternionsValFlag;
            } else if (type == typeof(Rect)) {
                return RectsValFlag;
            } else if (type == typeof(Color)) {
                return ColorsValFlag;
            } else if (type == typeof(AnimationCurve)) {
                return CurvesValFlag;
            } else if (type == typeof(Gradient)) {
                return GradientsValFlag;
            } else if (type == typeof(LayerMask)) {
                return LayerMasksValFlag;
            } else if (type == typeof(UnityEngine.Object) || ReflectHelper.IsAssignableTo<UnityEngine.Object>(type)) {
                return UObjectsValFlag;
            } else if (type.IsEnum) {
                return EnumsValFlag;
            }
            return ObjectValFlag;
        }

        /// <summary>
        /// Shared writer for the fixed-kind lists. The caller must pass the storage list that
        /// matches TValue, because the flag is computed from TValue and the recorded index points
        /// into vals. An existing key must already carry the same flag: SetInts on a key stored as
        /// Vector3s (106) computes 101, logs the mismatch and leaves the old data in place.
        /// </summary>
        private void SetValues<TList, TValue>(string key, List<TList> vals, List<TValue> val)
            where TList : UDataList, new()
        {
            if (string.IsNullOrEmpty(key) || vals == null) {
                return;
            }
            // Keys are matched by exact string equality across all kinds, so one key holds only
            // one kind of value.
            int idx = keysList.FindIndex(kv => kv.Key == key);
            int typeFlag = TypeToFlag(typeof(List<TValue>));
            // A negative flag means TypeToFlag could not map List<TValue>, and nothing is stored.
            if (typeFlag < 0) {
                return;
            }
            if (idx >= 0) {
                KeyValue kv = keysList[idx];
                if (kv.Type != typeFlag) {
                    Log.ErrorFormat("key:{0} corresponding to the type mismatch", key);
                } else {
                    // Overwrites the existing wrapper in place, so the key keeps its index and
                    // flag.
                    vals[kv.Index].SetValue(val);
                }
            } else {
                // For a new key, the wrapper is appended and its position is recorded as Index, so
                // the first key in an empty list gets 0 and the next gets 1.
                TList value = new TList();
                value.SetValue(val);
                vals.Add(value);
                KeyValue kv = new KeyValue() {
                    Key = key,
                    Type = typeFlag,
                    Index = vals.Count - 1
                };
                keysList.Add(kv);
            }
        }

        /// <summary>
        /// Writes a UnityEngine.Object list and records elementType as its stored type. The key
        /// lookup, flag check and append follow SetValues, and a flag mismatch returns before
        /// anything is changed.
        /// </summary>
        void SetObjects(string key, Type elementType, IList value)
        {
            if (string.IsNullOrEmpty(key)) {
                return;
            }
            int idx = keysList.FindIndex(kv => kv.Key == key);
            // The flag is taken from List<UnityEngine.Object>, which TypeToFlag maps to
            // UObjectsValFlag. Any subclass list maps to the same flag.
            int typeFlag = TypeToFlag(typeof(List<UnityEngine.Object>));
            ObjectList vs;
            if (idx >= 0) {
                KeyValue kv = keysList[idx];
                if (kv.Type != typeFlag) {
                    Log.ErrorFormat("key:{0} corresponding to the type mismatch", key);
                    return;
                }
                vs = objectsVals[kv.Index];
            } else {
                vs = new ObjectList();
                objectsVals.Add(vs);
                KeyValue kv = new KeyValue() {
                    Key = key,
                    Type = typeFlag,
                    Index = objectsVals.Count - 1
                };
                keysList.Add(kv);
            }
            // The type must be set before the elements are added, because ObjectList.Add stores
            // null for each element not assignable to it. Clear then empties the list even when
            // the type name did not change.
            vs.ObjectType = elementType;
            vs.Clear();
            if (value != null) {
                int count = value.Count;
                for (int i = 0; i < count; i++) {
                    // An element that is not a UnityEngine.Object becomes null through the as
                    // cast; a null value leaves the list empty.
                    vs.Add(value[i] as UnityEngine.Object);
                }
            }
        }

        /// <summary>
        /// Uses the same lookup and append steps as SetObjects, for enums. The flag comes from
        /// List&lt;None&gt;, where None is the type EnumList falls back to when it has no enum
        /// type, and it must match the flag the key was first stored with.
        /// </summary>
        void SetEnums(string key, Type elementType, IList value)
        {
            if (string.IsNullOrEmpty(key)) {
                return;
            }
            int idx = keysList.FindIndex(kv => kv.Key == key);
            int typeFlag = TypeToFlag(typeof(List<None>));
            EnumList vs;
            if (idx >= 0) {
                KeyValue kv = keysList[idx];
                if (kv.Type != typeFlag) {
                    Log.ErrorFormat("key:{0} corresponding to the type mismatch", key);
                    return;
                }
                vs = enumsVals[kv.Index];
            } else {
                vs = new EnumList();
                enumsVals.Add(vs);
                KeyValue kv = new KeyValue() {
                    Key = key,
                    Type = typeFlag,
                    Index = enumsVals.Count - 1
                };
                keysList.Add(kv);
            }
            // The EnumType setter ignores types that are not enums and keeps the previous type
            // name; Clear runs either way, so old numbers never survive.
            vs.EnumType = elementType;
            vs.Clear();
            if (value != null) {
                int count = value.Count;
                for (int i = 0; i < count; i++) {
                    // Each element is cast to Enum, and a null element is stored as 0. An element
                    // that is not an enum makes the cast throw InvalidCastException, with the
                    // earlier elements already added.
                    vs.Add((Enum)value[i]);
                }
            }
        }

        /// <summary>
        /// Wrapper pattern shared by every fixed-kind list below. The serialized field value holds
        /// the elements and Value exposes that same list; SetValue replaces its contents by
        /// copying, and GetValue returns a new copy.
        /// </summary>
        [Serializable]
        [ListSupportType(typeof(int[]), typeof(List<int>))]
        private class IntList : UDataList
        {
            public List<int> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                // Only an actual List<int> is accepted. An int[] or null input fails the as cast
                // and leaves the list empty, which is why SetData turns arrays into Lists first.
                List<int> vs = list as List<int>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                // Returns a copy, so callers of GetValue cannot change the stored elements the way
                // callers of Value can.
                return new List<int>(Value);
            }
            public List<int> value = new List<int>();
        }

        [Serializable]
        [ListSupportType(typeof(float[]), typeof(List<float>))]
        private class FloatList : UDataList
        {
            public List<float> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<float> vs = list as List<float>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<float>(Value);
            }
            public List<float> value = new List<float>();
        }

        [Serializable]
        [ListSupportType(typeof(bool[]), typeof(List<bool>))]
        private class BoolList : UDataList
        {
            public List<bool> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<bool> vs = list as List<bool>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<bool>(Value);
            }
            public List<bool> value = new List<bool>();
        }

        [Serializable]
        [ListSupportType(typeof(string[]), typeof(List<string>))]
        private class StringList : UDataList
        {
            public List<string> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<string> vs = list as List<string>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<string>(Value);
            }
            public List<string> value = new List<string>();
        }

        [Serializable]
        [ListSupportType(typeof(Vector2[]), typeof(List<Vector2>))]
        private class Vector2List : UDataList
        {
            public List<Vector2> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<Vector2> vs = list as List<Vector2>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<Vector2>(Value);
            }
            public List<Vector2> value = new List<Vector2>();
        }

        [Serializable]
        [ListSupportType(typeof(Vector3[]), typeof(List<Vector3>))]
        private class Vector3List : UDataList
        {
            public List<Vector3> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<Vector3> vs = list as List<Vector3>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<Vector3>(Value);
            }
            public List<Vector3> value = new List<Vector3>();
        }

        [Serializable]
        [ListSupportType(typeof(Vector4[]), typeof(List<Vector4>))]
        private class Vector4List : UDataList
        {
            public List<Vector4> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<Vector4> vs = list as List<Vector4>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<Vector4>(Value);
            }
            public List<Vector4> value = new List<Vector4>();
        }

        [Serializable]
        [ListSupportType(typeof(Quaternion[]), typeof(List<Quaternion>))]
        private class QuaternionList : UDataList
        {
            public List<Quaternion> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<Quaternion> vs = list as List<Quaternion>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<Quaternion>(Value);
            }
            public List<Quaternion> value = new List<Quaternion>();
        }

        [Serializable]
        [ListSupportType(typeof(Rect[]), typeof(List<Rect>))]
        private class RectList : UDataList
        {
            public List<Rect> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<Rect> vs = list as List<Rect>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<Rect>(Value);
            }
            public List<Rect> value = new List<Rect>();
        }

        [Serializable]
        [ListSupportType(typeof(Color[]), typeof(List<Color>))]
        private class ColorList : UDataList
        {
            public List<Color> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<Color> vs = list as List<Color>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<Color>(Value);
            }
            public List<Color> value = new List<Color>();
        }

        /// <summary>
        /// AnimationCurve is a reference type, so SetValue and GetValue copy the list but share the
        /// curve objects; editing a returned curve changes the stored one.
        /// </summary>
        [Serializable]
        [ListSupportType(typeof(AnimationCurve[]), typeof(List<AnimationCurve>))]
        private class CurveList : UDataList
        {
            public List<AnimationCurve> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<AnimationCurve> vs = list as List<AnimationCurve>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<AnimationCurve>(Value);
            }
            public List<AnimationCurve> value = new List<AnimationCurve>();
        }

        /// <summary>
        /// As in CurveList, the copies made here share the Gradient objects themselves.
        /// </summary>
        [Serializable]
        [ListSupportType(typeof(Gradient[]), typeof(List<Gradient>))]
        private class GradientList : UDataList
        {
            public List<Gradient> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<Gradient> vs = list as List<Gradient>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<Gradient>(Value);
            }
            public List<Gradient> value = new List<Gradient>();
        }

        [Serializable]
        [ListSupportType(typeof(LayerMask[]), typeof(List<LayerMask>))]
        private class LayerMaskList : UDataList
        {
            public List<LayerMask> Value {
                get {
                    return value;
                }
            }
            public override void SetValue(object list)
            {
                List<LayerMask> vs = list as List<LayerMask>;
                Value.Clear();
                if (vs != null) {
                    Value.AddRange(vs);
                }
            }
            public override object GetValue()
            {
                return new List<LayerMask>(Value);
            }
            public List<LayerMask> value = new List<LayerMask>();
        }

        /// <summary>
        /// Stores enums as their Int32 numbers plus the full name of the enum type, forms that
        /// Unity's serializer can keep, and rebuilds enum values from them on read. Example: with
        /// an enum whose member B is 2, the input [B, null] is stored as [2, 0].
        /// </summary>
        [Serializable]
        private class EnumList : UDataList
        {
            public List<Enum> Enums {
                get {
                    int count = enumVals.Count;
                    List<Enum> enums = new List<Enum>();
                    // The type name is resolved on every read. If it does not resolve, the element
                    // count is kept but every element is null.
                    Type enumType = ReflectHelper.GetType(typeString);
                    for (int i = 0; i < count; i++) {
                        if (enumType == null) {
                            enums.Add(null);
                        } else {
                            // Enum.Parse accepts the number as text and returns that value even
                            // when no member has it. A null that was stored as 0 therefore comes
                            // back as the enum's zero value, not as null.
                            Enum e = (Enum)Enum.Parse(enumType, enumVals[i].ToString());
                            enums.Add(e);
                        }
                    }
                    return enums;
                }
            }
            public Type EnumType {
                get {
                    return ReflectHelper.GetType(typeString);
                }
                set {
                    // A null or non-enum type is ignored, and the old name and numbers are kept.
                    // An enum type replaces the name and always clears the numbers, even when it
                    // is the same type as before.
                    if (value != null && value.IsEnum) {
                        typeString = value.FullName;
                        Clear();
                    }
                }
            }
            public void Clear()
            {
                enumVals.Clear();
            }
            public void Add(Enum e)
            {
                // Convert.ToInt32 gives the member's underlying number; null has no number and is
                // stored as 0.
                enumVals.Add(e == null ? 0 : Convert.ToInt32(e));
            }
            /// <summary>
            /// Replaces the contents from any IList, taking the enum type from the first non-null
            /// element. Later elements are not checked against that type, so their numbers are read
            /// back as that enum. A null, non-list or all-null input sets the type to None.
            /// </summary>
            public override void SetValue(object list)
            {
                Clear();
                IList vs = list as IList;
                if (vs == null) {
                    typeString = typeof(None).FullName;
                    return;
                }
                bool typeFound = false;
                for (int i = 0, count = vs.Count; i < count; i++) {
                    Enum e = vs[i] as Enum;
                    if (!typeFound && e != null) {
                        typeString = e.GetType().FullName;
                        typeFound = true;
                    }
                    Add(e);
                }
                if (!typeFound) {
                    typeString = typeof(None).FullName;
                }
            }
            public override object GetValue()
            {
                Type enumType = EnumType;
                // The list is typed by the recorded enum, so a list stored from Mode values comes
                // back as List<Mode>; GetData compares this runtime type with the requested one.
                Type listType = typeof(List<>).MakeGenericType(enumType);
                IList res = ReflectHelper.Create(listType) as IList;
                for (int i = 0, count = enumVals.Count; i < count; i++) {
                    int val = enumVals[i];
                    Enum e = (Enum)Enum.Parse(enumType, val.ToString());
                    res.Add(e);
                }
                return res;
            }
            /// <summary>
            /// Defaults to the full name of None, the fallback used whenever no enum type is known.
            /// </summary>
            [SerializeField]
            private string typeString = typeof(None).FullName;
            [SerializeField]
            private List<int> enumVals = new List<int>();
        }

        [Serializable]
        private partial class ObjectList : UDataList
        {
            /// <summary>
            /// Holds the stored element type as its full name. Setting a different
            /// UnityEngine.Object type clears the elements and setting the same type keeps them;
            /// null and other types are ignored.
            /// </summary>
            public Type ObjectType {
                get {
                    return ReflectHelper.GetType(typeString);
                }
                set {
                    if (value != null && ReflectHelper.IsAssignableTo<UnityEngine.Object>(value)) {
                        if (typeString != value.FullName) {
                            Clear();
                        }
                        typeString = value.FullName;
                    }
                }
            }
            public void Clear()
            {
                objectVals.Clear();
            }
            /// <summary>
            /// As in EnumList.SetValue, the element type comes from the first non-null element. Add
            /// checks each element against the type already set, so later elements of other types
            /// become null. Example: [null, a Texture2D, a Material] records Texture2D and stores
            /// [null, the texture, null].
            /// </summary>
            public override void SetValue(object list)
            {
                IList vs = list as IList;
                Clear();
                // A null, non-list or empty input resets the type to UnityEngine.Object, the same
                // name as the field's default.
                if (vs == null || vs.Count == 0) {
                    typeString = "UnityEngine.Object";
                    return;
                }
                bool typeFound = false;
                for (int i = 0, count = vs.Count; i < count; i++) {
                    UnityEngine.Object obj = vs[i] as UnityEngine.Object;
                    if (obj != null && !typeFound) {
                        typeString = obj.GetType().FullName;
                        typeFound = true;
                    }
                    Add(obj);
                }
                if (!typeFound) {
                    typeString = "UnityEngine.Object";
                }
            }
            public override object GetValue()
            {
                Type objectType = ObjectType;
                Type listType = typeof(List<>).MakeGenericType(objectType);
                IList res = ReflectHelper.Create(listType) as IList;
                for (int i = 0, count = objectVals.Count; i < count; i++) {
                    object obj = objectVals[i];
                    // Each element is checked again against the current type, so the returned
                    // List<objectType> holds only instances of it, with null in every other
                    // position.
                    if (obj == null || !ReflectHelper.IsAssignableTo(obj.GetType(), objectType)) {
                        obj = null;
                    }
                    res.Add(obj);
                }
                return res;
            }
            public void Add(UnityEngine.Object obj)
            {
                // Null is stored as it is, and a non-null object that is not assignable to
                // ObjectType is stored as null. Either way the position is kept, so indexes still
                // line up with the input.
                if (obj != null && !ReflectHelper.IsAssignableTo(obj.GetType(), ObjectType)) {
                    objectVals.Add(null);
                } else {
                    objectVals.Add(obj);
                }
            }
            [SerializeField]
            private string typeString = "UnityEngine.Object";
            /// <summary>
            /// Holds every element as UnityEngine.Object, so one serialized list can hold
            /// references to any subclass.
            /// </summary>
            [SerializeField]
            private List<UnityEngine.Object> objectVals = new List<UnityEngine.Object>();
        }
    }
}
