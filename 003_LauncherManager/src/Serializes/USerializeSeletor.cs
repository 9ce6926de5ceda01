/*
 * Decides how BinaryFormatter handles Unity types. USerializeSelector hands the listed Unity value
 * types and ScriptableObject subclasses to UGeneralSurrogate, which writes and restores their
 * instance fields by name through reflection. Every other UnityEngine.Object goes to a
 * UObjectSurrogate, which stores only an index into the owning USerializer's object list. That
 * list lets asset references survive the round trip: the bytes hold indices while Unity keeps the
 * objects themselves.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using UnityEngine;

namespace LauncherManager.Serializes
{
    public class USerializeSelector : ISurrogateSelector
    {
        /// <summary>
        /// Optional hook applied to each non-null Unity object before its index is looked up, so a
        /// caller can store a substitute object in place of the one being written.
        /// </summary>
        public static Func<UnityEngine.Object, UnityEngine.Object> UObjectSelector = null;
        private USerializer uSerializer = null;

        public USerializeSelector(USerializer uSerializer)
        {
            this.uSerializer = uSerializer;
        }

        public void ChainSelector(ISurrogateSelector selector)
        {
            // Chaining is unsupported, so this selector must be the formatter's only one.
            throw new NotSupportedException();
        }

        public ISurrogateSelector GetNextSelector()
        {
            throw new NotSupportedException();
        }

        public ISerializationSurrogate GetSurrogate(Type type, StreamingContext context, out ISurrogateSelector selector)
        {
            selector = this;
            // ScriptableObject subclasses are matched here, before the general UnityEngine.Object
            // test below, so their fields are written inline instead of as list references.
            if(type == typeof(UnityEngine.LayerMask) || type == typeof(UnityEngine.Bounds) || type == typeof(UnityEngine.Color) 
                || type == typeof(UnityEngine.Vector2) || type == typeof(UnityEngine.Vector3) || type == typeof(UnityEngine.Vector4)
                || type == typeof(UnityEngine.Rect) || type == typeof(UnityEngine.Keyframe) || type == typeof(UnityEngine.AnimationCurve) 
                || type == typeof(UnityEngine.GradientColorKey) || type == typeof(UnityEngine.GradientAlphaKey) || type == typeof(UnityEngine.Gradient)
                || type.IsSubclassOf(typeof(ScriptableObject)))
            {
                return UGeneralSurrogate.Default;
            }
            if(type == typeof(UnityEngine.Object) || type.IsSubclassOf(typeof(UnityEngine.Object)))
            {
                return new UObjectSurrogate(uSerializer);
            }

            // A null surrogate and selector tell the formatter to serialize the type by its own
            // rules.
            selector = null;
            return null;
        }
    }

    class UGeneralSurrogate : ISerializationSurrogate
    {
        public static readonly UGeneralSurrogate Default = new UGeneralSurrogate();
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            //存储所有字段
            Type type = obj.GetType();
            var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            //依次存储字段
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo field = fields[i];
                if (field.IsNotSerialized) continue;

                info.AddValue(field.Name, field.GetValue(obj));
            }
        }

        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            //创建实例
            Type type = obj.GetType();
            // For a UnityEngine.Object subclass, the formatter's uninitialized instance has no
            // native object, so Unity's equality treats it as null and a real instance is created
            // below; ScriptableObjects must come from CreateInstance. Boxed structs such as
            // Vector3 are filled in place and returned, which is why the returned value, not obj,
            // must be used.
            object value = obj;

            if (type.IsSubclassOf(typeof(UnityEngine.Object)))
            {
                if (value as UnityEngine.Object == null)
                {
                    value = null;
                }
            }

            if (value == null)
            {
                if (type.IsSubclassOf(typeof(ScriptableObject)))
                {
                    value = ScriptableObject.CreateInstance(type);
                }
                else value = Activator.CreateInstance(type);
            }

            var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            //依次设置字段
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo field = fields[i];
                if (field.IsNotSerialized) continue;

                // GetValue throws if the name is missing from the stored data, so adding a
                // serialized field makes data written before that change unreadable.
                field.SetValue(value, info.GetValue(field.Name, field.FieldType));

            }
            return value;
        }
    }

    class UObjectSurrogate : ISerializationSurrogate
    {
        private USerializer uSerializer = null;

        public UObjectSurrogate(USerializer uSerializer)
        {
            this.uSerializer = uSerializer;
        }

        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            UnityEngine.Object uObject = obj as UnityEngine.Object;
            if(uObject == null)
            {
                info.AddValue("_objectindex", -1);
                return;
            }

            if(USerializeSelector.UObjectSelector != null)
            {
                uObject = USerializeSelector.UObjectSelector(uObject);
            }

            var uObjList = uSerializer.UnityObjects;
            // IndexOf removes duplicates: two fields holding the same texture both store index 0,
            // and the list gains one entry.
            int index = uObjList.IndexOf(uObject);
            if(index < 0)
            {
                uObjList.Add(uObject);
                index = uObjList.Count - 1;
            }

            info.AddValue("_objectindex", index);
        }

        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            var uObjList = uSerializer.UnityObjects;
            int index = info.GetInt32("_objectindex");
            // Null objects were written as -1, and any index outside the current list also reads
            // back as null.
            if(index < 0 || index >= uObjList.Count)
            {
                return null;
            }

            return uObjList[index];
        }
    }
}
