/*
 * Holds an arbitrary object graph as BinaryFormatter bytes plus a list of the Unity objects it
 * references, with both fields serialized by Unity, and rebuilds the graph on demand. Serialize
 * fills both fields through USerializeSelector; Instance deserializes once and caches the result
 * until the next Serialize.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using UnityEngine;

namespace LauncherManager.Serializes
{
    [Serializable]
    public sealed class USerializer
    {
        public object Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Deserialize();
                }

                return instance;
            }
        }

        [SerializeField, HideInInspector] private byte[] bytes = null;
        /// <summary>
        /// Not cleared by Serialize, so objects from earlier calls stay in place and new references
        /// are appended after them.
        /// </summary>
        [SerializeField, HideInInspector] private List<UnityEngine.Object> uObjects = new List<UnityEngine.Object>();

        private object instance = null;

        public USerializer() { }
        public USerializer(object value)
        {
            Serialize(value);
        }

        public void Serialize(object value)
        {
            // A null value leaves the previous bytes and cached instance untouched.
            if (value == null) return;

            var binaryFormatter = new BinaryFormatter();
            binaryFormatter.SurrogateSelector = new USerializeSelector(this);

            MemoryStream memoryStream = new MemoryStream();
            binaryFormatter.Serialize(memoryStream, value);
            bytes = memoryStream.ToArray();
            // Dropping the cache makes the next Instance read rebuild from the new bytes.
            instance = null;
            memoryStream.Close();
        }

        /// <summary>
        /// 理论上只需要调用一次，多次调用会反复创建对象浪费性能
        /// </summary>
        public object Deserialize()
        {
            //数据为空
            if (bytes == null || bytes.Length == 0) return null;

            //创建序列化参数
            MemoryStream memoryStream = new MemoryStream(bytes);
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.SurrogateSelector = new USerializeSelector(this);
            // Unity object references resolve against uObjects by index, so the list must still
            // hold the entries the bytes were written with.
            object result = binaryFormatter.Deserialize(memoryStream);
            memoryStream.Close();

            return result;
        }

        internal List<UnityEngine.Object> UnityObjects { get { return uObjects; } }
    }
}
