using Object = UnityEngine.Object;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LauncherManager.Serializes;

namespace LauncherManager.UData {
    /// <summary>
    /// Each key lives in keysList as a KeyValue whose packed data holds a type flag and an index
    /// into the one typed list for that flag. Values are never removed, so an index stays valid for
    /// the lifetime of the set.
    /// </summary>
    [Serializable]
    public class UDataSet {
        #region VALUES
        /// <summary>
        /// Flag values are packed into the low 8 bits of KeyValue data, so every flag must stay
        /// within 0..255. ErrorFlag is never returned by TypeToFlag here, so the negative check in
        /// SetValue never fires.
        /// </summary>
        public const int ErrorFlag = -1;
        public const int IntValFlag = 1;
        public const int FloatValFlag = 2;
        public const int BoolValFlag = 3;
        public const int StringValFlag = 4;
        public const int Vector2ValFlag = 5;
        public const int Vector3ValFlag = 6;
        public const int Vector4ValFlag = 7;
        public const int QuaternionValFlag = 8;
        public const int RectValFlag = 9;
        public const int ColorValFlag = 10;
        public const int CurveValFlag = 11;
        public const int GradientValFlag = 12;
        public const int LayerMaskValFlag = 13;
        public const int UObjectValFlag = 14;
        public const int EnumValFlag = 15;
        public const int ObjectValFlag = 16;
        #endregion

        #region PROPERTY
        /// <summary>
        /// keysList and the typed lists must be kept in step: a stored Index points into the list
        /// chosen by the stored Type. Editing either by hand without the other breaks lookups.
        /// </summary>
        [SerializeField]
        protected List<KeyValue> keysList = new List<KeyValue>();

        [SerializeField]
        private List<int> intVals = new List<int>();
        [SerializeField]
        private List<float> floatVals = new List<float>();
        [SerializeField]
        private List<bool> boolVals = new List<bool>();
        [SerializeField]
        private List<string> stringVals = new List<string>();
        [SerializeField]
        private List<Vector2> vector2Vals = new List<Vector2>();
        [SerializeField]
        private List<Vector3> vector3Vals = new List<Vector3>();
        [SerializeField]
        private List<Vector4> vector4Vals = new List<Vector4>();
        [SerializeField]
        private List<Quaternion> quaternionVals = new List<Quaternion>();
        [SerializeField]
        private List<Rect> rectVals = new List<Rect>();
        [SerializeField]
        private List<Color> colorVals = new List<Color>();
        [SerializeField]
        private List<AnimationCurve> curveVals = new List<AnimationCurve>();
        [SerializeField]
        private List<Gradient> gradientVals = new List<Gradient>();
        [SerializeField]
        private List<LayerMask> layerMaskVals = new List<LayerMask>();
        [SerializeField]
        private List<ObjectValue> objectVals = new List<ObjectValue>();
        /// <summary>
        /// genericVals is also the fallback list for any flag GetValueArrayByType does not
        /// recognise, including ObjectValFlag.
        /// </summary>
        [SerializeField]
        private List<USerializer> genericVals = new List<USerializer>();
        [SerializeField]
        private List<EnumValue> enumVals = new List<EnumValue>();
        #endregion

        #region API FUNCTION

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns TResult<int>.Failed.
        public TResult<int> GetInt(string key) {
            if (TryGetValue<int>(key, out int val)) {
                return TResult<int>.Succeed(val);
            }

            return TResult<int>.Failed;
        }


        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetInt(string key, int value) {
            // Once a key exists with one type, setting it with another type logs an error and
            // leaves the old value in place.
            SetValue(key, intVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<float> GetFloat(string key) {
            if (TryGetValue<float>(key, out float val)) {
                return TResult<float>.Succeed(val);
            }

            return TResult<float>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetFloat(string key, float value) {
            SetValue(key, floatVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<bool> GetBool(string key) {
            if (TryGetValue<bool>(key, out bool val)) {
                return TResult<bool>.Succeed(val);
            }

            return TResult<bool>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetBool(string key, bool value) {
            SetValue(key, boolVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<string> GetString(string key) {
            if (TryGetValue<string>(key, out string val)) {
                return TResult<string>.Succeed(val);
            }

            return TResult<string>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetString(string key, string value) {
            SetValue(key, stringVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Vector2> GetVector2(string key) {
            if (TryGetValue<Vector2>(key, out Vector2 val)) {
                return TResult<Vector2>.Succeed(val);
            }

            return TResult<Vector2>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetVector2(string key, Vector2 value) {
            SetValue(key, vector2Vals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Vector3> GetVector3(string key) {
            if (TryGetValue<Vector3>(key, out Vector3 val)) {
                return TResult<Vector3>.Succeed(val);
            }

            return TResult<Vector3>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetVector3(string key, Vector3 value) {
            SetValue(key, vector3Vals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Vector4> GetVector4(string key) {
            if (TryGetValue<Vector4>(key, out Vector4 val)) {
                return TResult<Vector4>.Succeed(val);
            }

            return TResult<Vector4>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetVector4(string key, Vector4 value) {
            SetValue(key, vector4Vals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Quaternion> GetQuaternion(string key) {
            if (TryGetValue<Quaternion>(key, out Quaternion val)) {
                return TResult<Quaternion>.Succeed(val);
            }

            return TResult<Quaternion>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetQuaternion(string key, Quaternion value) {
            SetValue(key, quaternionVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Rect> GetRect(string key) {
            if (TryGetValue<Rect>(key, out Rect val)) {
                return TResult<Rect>.Succeed(val);
            }

            return TResult<Rect>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetRect(string key, Rect value) {
            SetValue(key, rectVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Color> GetColor(string key) {
            if (TryGetValue<Color>(key, out Color val)) {
                return TResult<Color>.Succeed(val);
            }

            return TResult<Color>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetColor(string key, Color value) {
            SetValue(key, colorVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<LayerMask> GetLayerMask(string key) {
            if(TryGetValue<LayerMask>(key, out LayerMask val)) {
                return TResult<LayerMask>.Succeed(val);
            }

            return TResult<LayerMask>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetLayerMask(string key, LayerMask value) {
            SetValue(key, layerMaskVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Gradient> GetGradient(string key) {
            if (TryGetValue<Gradient>(key, out Gradient val)) {
                return TResult<Gradient>.Succeed(val);
            }

            return TResult<Gradient>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetGradient(string key, Gradient value) {
            SetValue(key, gradientVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<AnimationCurve> GetCurve(string key) {
            if (TryGetValue<AnimationCurve>(key, out AnimationCurve val)) {
                return TResult<AnimationCurve>.Succeed(val);
            }

            return TResult<AnimationCurve>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetCurve(string key, AnimationCurve value) {
            SetValue(key, curveVals, value);
        }

        // Returns the value corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Object> GetObject(string key) {
            if (TryGetValue<ObjectValue>(key, out ObjectValue val)) {
                return TResult<Object>.Succeed(val.Value);
            }

            return TResult<Object>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetObject(string key, Object value) {
            // The Type must be set before Value, because assigning a different Type clears the
            // stored value.
            ObjectValue val = new ObjectValue();
            if(value != null) {
                val.Type = value.GetType();
            }

            val.Value = value;
            // Passing val.Type routes any UnityEngine.Object subclass to UObjectValFlag. A null
            // value leaves the default Object type, which gives the same flag.
            SetValue(key, objectVals, val, val.Type);
        }

        // Returns the enum corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        public TResult<Enum> GetEnum<T>(string key) {
            if (TryGetValue(key, out EnumValue val)) {
                return TResult<Enum>.Succeed(val.Value);
            }

            return TResult<Enum>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetEnum(string key, Enum value) {
            if (string.IsNullOrEmpty(key) || value == null) {
                return;
            }

            EnumValue val = new EnumValue();
            val.Value = value;
            // The runtime enum type is passed so that TypeToFlag sees IsEnum and picks
            // EnumValFlag instead of the generic fallback.
            SetValue(key, enumVals, val, val.Value.GetType());
        }

        // Returns a serializable class corresponding to key in the object if key exists.
        // Otherwise returns a failed result.
        private TResult<object> GetGeneric(string key) {
            if (TryGetValue(key, out USerializer val)) {
                return TResult<object>.Succeed(val.Instance);
            }

            return TResult<object>.Failed;
        }

        // Sets the value corresponding to key in the object. If the key does not exist, 
        // a new key-value is automatically added.
        public void SetGeneric(string key, object value) {
            SetValue(key, genericVals, new USerializer(value));
        }

        /// <summary>
        /// A null value carries no type to dispatch on, so nothing is stored. Use the overload that
        /// takes a Type to store a default value.
        /// </summary>
        public void SetData(string key, object value) {
            if(value == null) {
                return;
            }

            SetData(value.GetType(), key, value);
        }

        /// <summary>
        /// A null value stores a neutral default for the type: 0, false, an empty string, zero
        /// vectors, identity, white, a white opaque gradient, or a linear 0→1 curve. For a value
        /// type the cast throws if value is boxed as a different type, for example a float passed
        /// as an int.
        /// </summary>
        public virtual void SetData(Type type, string key, object value) {
            if(!CheckTypeAndKey(type, key)) {
                return;
            }

            if(type == typeof(int)) {
                int val = value == null ? 0 : (int)value;
                SetInt(key, val);
            }
            else if(type == typeof(float)) {
                float val = value == null ? 0 : (float)value;
                SetFloat(key, val);
            }
            else if(type == typeof(bool)) {
                bool val = value == null ? false : (bool)value;
                SetBool(key, val);
            }
            else if(type == typeof(string)) {
                string val = value == null ? string.Empty : (string)value;
                SetString(key, val);
            }
            else if(type == typeof(Vector2)) {
                Vector2 val = value == null ? Vector2.zero : (Vector2)value;
                SetVector2(key, val);
            }
            else if(type == typeof(Vector3)) {
                Vector3 val = value == null ? Vector3.zero : (Vector3)value;
                SetVector3(key, val);
            }
            else if(type == typeof(Vector4)) {
                Vector4 val = value == null ? Vector4.zero : (Vector4)value;
                SetVector4(key, val);
            }
            else if(type == typeof(Quaternion)) {
                Quaternion val = value == null ? Quaternion.identity : (Quaternion)value;
                SetQuaternion(key, val);
            }
            else if(type == typeof(Rect)) {
                Rect val = value == null ? default(Rect) : (Rect)value;
                SetRect(key, val);
            }
            else if(type == typeof(Color)) {
                Color val = value == null ? Color.white : (Color)value;
                SetColor(key, val);
            }
            else if(type == typeof(Gradient)) {
                // A reference-type cast of null yields null, so this cast and the ones below do
                // not throw on null.
                Gradient val = (Gradient)value;
                if(val == null) {
                    val = new Gradient();
                    val.SetKeys(
                        new GradientColorKey[] { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) },
                        new GradientAlphaKey[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) }
                    );
                }
                SetGradient(key, val);
            }
            else if(type == typeof(LayerMask)) {
                LayerMask val = value == null ? default(LayerMask) : (LayerMask)value;
                SetLayerMask(key, val);
            }
            else if(type == typeof(AnimationCurve)) {
                AnimationCurve val = (AnimationCurve)value;
                if(val == null) {
                    val = new AnimationCurve();
                    val.AddKey(new Keyframe(0, 0, 1, 1));
                    val.AddKey(new Keyframe(1, 1, 1, 1));
                }

                SetCurve(key, val);
            }
            else if(Helpers.ReflectHelper.IsAssignableTo(type, typeof(Object))) {
                SetObject(key, type, (Object)value);
            }
            else if(Helpers.ReflectHelper.IsAssignableTo(type, typeof(Enum))) {
                Enum val = (Enum)value;
                if(val == null) {
                    val = Helpers.ReflectHelper.GetDefaultEnum(type);
                }

                SetEnum(key, val);
            }
            else if(Helpers.ReflectHelper.IsAssignableTo(type, typeof(object))) {
                SetGeneric(key, value);
            }
        }

        /// <summary>
        /// This fails when the key is missing, when the stored value converts to null, or when it
        /// is not assignable to type. A stored null is therefore indistinguishable from a missing
        /// key.
        /// </summary>
        public virtual TResult<object> GetData(string key, Type type) {
            if(!CheckTypeAndKey(type, key)) {
                return TResult<object>.Failed;
            }

            TResult<object> data = GetData(key);
            if(!data.Result) {
                return data;
            }
            else if(data.Value == null) {
                return TResult<object>.Failed;
            }
            else {
                Type t = data.Value.GetType();
                if(Helpers.ReflectHelper.IsAssignableTo(t, type)) {
                    return data;
                }

                return TResult<object>.Failed;
            }
        }

        public virtual TResult<object> GetData(string key) {
            if(string.IsNullOrEmpty(key)) {
                return TResult<object>.Failed;
            }

            int index = keysList.FindIndex(kv => kv.Key == key);
            if(index < 0) {
                return TResult<object>.Failed;
            }

            KeyValue keyValue = keysList[index];
            IList list = GetValueArrayByType(keyValue.Type);
            if(list == null) {
                return TResult<object>.Failed;
            }

            // ObjectValue, EnumValue and USerializer wrappers are unwrapped by ConvertObject
            // before the value is returned.
            object obj = list[keyValue.Index];
            return TResult<object>.Succeed(ConvertObject(obj));
        }

        /// <summary>
        /// This returns the live list, so a caller that changes it changes the set directly.
        /// </summary>
        public virtual List<KeyValue> GetAllKey() {
            return keysList;
        }

        protected virtual IList GetValueArrayByType(int type) {
            switch(type) {
                case IntValFlag: {
                    return intVals;
                }
                case FloatValFlag: {
                    return floatVals;
                }
                case BoolValFlag: {
                    return boolVals;
                }
                case StringValFlag: {
                    return stringVals;
                }
                case Vector2ValFlag: {
                    return vector2Vals;
                }
                case Vector3ValFlag: {
                    return vector3Vals;
                }
                case Vector4ValFlag: {
                    return vector4Vals;
                }
                case QuaternionValFlag: {
                    return quaternionVals;
                }
                case RectValFlag: {
                    return rectVals;
                }
                case ColorValFlag: {
                    return colorVals;
                }
                case CurveValFlag: {
                    return curveVals;
                }
                case GradientValFlag: {
                    return gradientVals;
                }
                case LayerMaskValFlag: {
                    return layerMaskVals;
                }
                case UObjectValFlag: {
                    return objectVals;
                }
                case EnumValFlag: {
                    return enumVals;
                }
                default: {
                    return genericVals;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and only exact type matches count until the Object and enum
        /// tests. A subclass of a listed class therefore falls through to the later checks.
        /// </summary>
        protected virtual int TypeToFlag(Type type) {
            if(type == typeof(int)) {
                return IntValFlag;
            }
            else if(type == typeof(float)) {
                return FloatValFlag;
            }
            else if(type == typeof(bool)) {
                return BoolValFlag;
            }
            else if(type == typeof(string)) {
                return StringValFlag;
            }
            else if(type == typeof(Vector2)) {
                return Vector2ValFlag;
            }
            else if(type == typeof(Vector3)) {
                return Vector3ValFlag;
            }
            else if(type == typeof(Vector4)) {
                return Vector4ValFlag;
            }
            else if(type == typeof(Quaternion)) {
                return QuaternionValFlag;
            }
            else if(type == typeof(Rect)) {
                return RectValFlag;
            }
            else if(type == typeof(Color)) {
                return ColorValFlag;
            }
            else if(type == typeof(AnimationCurve)) {
                return CurveValFlag;
            }
            else if(type == typeof(Gradient)) {
                return GradientValFlag;
            }
            else if(type == typeof(LayerMask)) {
                return LayerMaskValFlag;
            }
            else if(type == typeof(Object) || Helpers.ReflectHelper.IsAssignableTo<Object>(type)) {
                return UObjectValFlag;
            }
            else if(type.IsEnum) {
                return EnumValFlag;
            }

            return ObjectValFlag;
        }

        protected bool CheckTypeAndKey(Type type, string key) {
            if(type == null) {
                LLog.Log.Error("Invalid parameter: type can not be null.");
                return false;
            }
            if(string.IsNullOrEmpty(key)) {
                LLog.Log.Error("Invalid parameter: key can not be empty.");
                return false;
            }

            return true;
        }

        protected virtual object ConvertObject(object obj) {
            if(obj is ObjectValue) {
                return (obj as ObjectValue).Value;
            }
            else if(obj is EnumValue) {
                return (obj as EnumValue).Value;
            }
            else if(obj is USerializer) {
                return (obj as USerializer).Deserialize();
            }

            return obj;
        }
        #endregion

        #region GERENAL FUNCTION
        /// <summary>
        /// When valueType is null, typeof(T) selects the flag. Wrapper types need an explicit
        /// valueType, because the wrapper type itself would map to ObjectValFlag.
        /// </summary>
        private void SetValue<T>(string key, List<T> vals, T val, Type valueType = null) {
            if(string.IsNullOrEmpty(key) || vals == null) {
                return;
            }

            // Keys match by exact ordinal string equality, with a linear scan on every set and
            // get.
            int index = keysList.FindIndex(k => k.Key == key);
            int typeFlag = TypeToFlag(valueType == null ? typeof(T) : valueType);
            if(typeFlag < 0) {
                return;
            }

            if(index >= 0) {
                KeyValue keyValue = keysList[index];
                if(keyValue.Type != typeFlag) {
                    LLog.Log.ErrorFormat("key:{0} corresponding to the type mismatch", key);
                    return;
                }

                vals[keyValue.Index] = val;
                return;
            }

            // The value is appended before the key so that Count - 1 is its index. For example,
            // with 3 ints already stored, the new key gets Index 3.
            vals.Add(val);
            keysList.Add(new KeyValue() {
                Key = key,
                Type = typeFlag,
                Index = vals.Count - 1,
            });
        }

        /// <summary>
        /// T must match the element type of the stored list, or the call fails. For example,
        /// GetObject must use ObjectValue, not Object. No check is made for a null or empty key.
        /// </summary>
        public bool TryGetValue<T>(string key, out T value) {
            int index = keysList.FindIndex(kv => kv.Key == key);
            if(index >= 0) {
                KeyValue keyValue = keysList[index];
                IList values = GetValueArrayByType(keyValue.Type);
                // A generic key read here gives the USerializer itself, not its deserialized
                // instance.
                object obj = values[keyValue.Index];
                if(obj is T || (obj == null && default(T) == null)) {
                    value = (T)obj;
                    return true;
                }
            }

            value = default(T);
            return false;
        }

        private void SetObject(string key, Type type, Object value) {
            if(type == null) {
                return;
            }

            ObjectValue val = new ObjectValue();
            val.Type = type;
            val.Value = value;

            SetValue(key, objectVals, val, val.Type);
        }

        [Serializable]
        public class EnumValue {
            [SerializeField]
            private string typeString = typeof(None).FullName;
            [SerializeField]
            private int value = 0;
            public Enum Value {
                get {
                    Type type = Helpers.ReflectHelper.GetType(typeString);
                    if(type == null) {
                        return null;
                    }

                    // The type is stored by FullName and the value as an int. A renamed enum type
                    // makes the getter return null.
                    return (Enum)Enum.Parse(type, value.ToString());
                }
                set {
                    if(value == null) {
                        typeString = typeof(None).FullName;
                        this.value = 0;
                    }
                    else {
                        typeString = value.GetType().FullName;
                        // Convert.ToInt32 throws for an enum whose underlying value does not fit
                        // in an int.
                        this.value = Convert.ToInt32(value);
                    }
                }
            }
        }

        [Serializable]
        public class ObjectValue {
            [SerializeField]
            private string typeString = typeof(Object).FullName;
            [SerializeField]
            private Object value;
            /// <summary>
            /// The getter returns null when the stored object is not assignable to the recorded
            /// type, rather than returning a mismatched asset.
            /// </summary>
            public Object Value {
                get {
                    Type type = Type;
                    if(Type == null) {
                        return null;
                    }

                    if(value != null) {
                        Type t = value.GetType();
                        if(t == type || Helpers.ReflectHelper.IsAssignableTo(t, type)) {
                            return value;
                        }
                    }

                    return null;
                }
                set {
                    this.value = value;
                }
            }

            public Type Type {
                get {
                    return Helpers.ReflectHelper.GetType(typeString);
                }
                set {
                    if(value == null) {
                        typeString = typeof(Object).FullName;
                        this.value = null;
                    }
                    else {
                        // Switching to a different type drops the held object so that it cannot
                        // outlive a type it no longer matches.
                        if(typeString != value.FullName) {
                            this.value = null;
                        }

                        typeString = value.FullName;
                    }
                }
            }

            public string TypeString {
                get {
                    return typeString;
                }
            }
        }

        [Serializable]
        public struct KeyValue {
            [SerializeField]
            private string key;
            [SerializeField]
            private int data;

            public string Key {
                get {
                    return key;
                }
                set {
                    key = value;
                }
            }

            public int Type {
                get {
                    return GetType(data);
                }
                set {
                    data = SetType(data, value);
                }
            }

            public int Index {
                get {
                    return GetIndex(data);
                }
                set {
                    data = SetIndex(data, value);
                }
            }

            /// <summary>
            /// Layout: bits 0–7 hold the type, and bits 8–30 hold the index. Type is clamped to 255
            /// and index to 8388607. For example, type 4 with index 2 gives 4 | 512 = 516.
            /// </summary>
            public static int GetData(int type, int index) {
                type = Mathf.Clamp(type, 0, 0xFF);
                index = Mathf.Clamp(index, 0, 0x7FFFFF);
                return type | (index << 8);
            }

            public static int GetType(int data) {
                return data & 0xFF;
            }

            public static int SetType(int data, int type) {
                type = Mathf.Clamp(type, 0, 0xFF);
                // The mask keeps the index bits and clears the sign bit, so data never becomes
                // negative.
                return (data & 0x7FFFFF00) | type;
            }

            public static int GetIndex(int data) {
                // An arithmetic shift is safe here because data is kept non-negative.
                return data >> 8;
            }

            public static int SetIndex(int data, int index) {
                index = Mathf.Clamp(index, 0, 0x7FFFFF);
                // An index above 8388607 is clamped silently, so two entries past that limit would
                // share a slot.
                return (data & 0xFF) | (index << 8);
            }
        }
        #endregion
    }
}
