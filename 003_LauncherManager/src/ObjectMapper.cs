/*
 * Builds an object from a serialized class name and fills its members from a stored data set. Map
 * resolves the type by name. A Component type is fetched from or added to a given GameObject; any
 * other type is created through Activator. MapDatas then copies matching entries from dataSet onto
 * the members kept by GetSerializedMembers. Afterwards the instance's own IMappable hook runs,
 * followed by the Maped event. Instance maps lazily on first read, passing no GameObject.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using LauncherManager.UData;
using LauncherManager.Helpers;
using Log = LauncherManager.LLog.Log;

namespace LauncherManager
{
    /// <summary>
    /// 对象支持序列化数据的映射
    /// </summary>
    [Serializable]
    public class ObjectMapper
    {
        /// <summary>
        /// 支持序列化忽略的类型，主要用来解决Unity不支持的反序列化类型
        /// </summary>
        private static List<Type> ignoreTypes;

        [SerializeField]
        private string className = string.Empty;
        [SerializeField]
        private UFullDataSet dataSet = new UFullDataSet();

        /// <summary>
        /// Created by Map and kept between calls; isMapped records that data has been applied to
        /// it.
        /// </summary>
        private object instance = null;
        private bool isMapped = false;

        /// <summary>
        /// 一般映射类的实例
        /// </summary>
        public object Instance
        {
            get
            {
                // Lazy mapping passes no GameObject, so a Component class fails here, returns
                // null, and retries on every read.
                if (!isMapped || instance == null) Map();
                return instance;
            }
        }

        /// <summary>
        /// 类名
        /// </summary>
        public string ClassName
        {
            get { return className; }
        }

        /// <summary>
        /// 映射成功时的事件回调
        /// </summary>
        public event Action<object, UDataSet> Maped;

        static ObjectMapper()
        {
            List<Type> types = new List<Type>();
            // Unity暂不支持反序列化，Debug:(Unity2019.3.15f1)-----------------
            types.Add(typeof(Enum));
            // Matched by exact Type, so only members declared as Enum, Enum[] or List<Enum> are
            // excluded, not fields of a concrete enum type.
            types.Add(typeof(Enum[]));
            types.Add(typeof(List<Enum>));
            ignoreTypes = types;
        }

        #region Public Method
        /// <summary>
        /// 实例化和反射一般类型
        /// </summary>
        public bool Map()
        {
            return Map(null);
        }

        /// <summary>
        /// 实例化和反射MonoBehaviour的派生类
        /// </summary>
        public bool Map(GameObject go)
        {
            if (string.IsNullOrEmpty(className))
            {
                Log.Error("The mappable class name is empty.");
                return false;
            }

            Type mapType = ReflectHelper.GetType(className);
            if (mapType == null)
            {
                Log.Error("The mappable class type can not be founded: " + className);
                return false;
            }

            // IsSubclassOf is false for Component itself, so that exact type goes to Activator
            // instead.
            if (mapType.IsSubclassOf(typeof(Component)))
            {
                if (go == null)
                {
                    Log.Error("The gameObject of mappable component is null.");
                    return false;
                }

                // An existing component of this type is reused, so mapping twice on the same
                // GameObject adds no duplicate.
                instance = go.GetComponent(mapType);
                if (instance == null) instance = go.AddComponent(mapType);
            }
            else
            {
                // Activator.CreateInstance(Type) needs a public parameterless constructor and
                // throws MissingMethodException without one.
                instance = Activator.CreateInstance(mapType);
            }

            if (instance == null)
            {
                Log.Error("Failed to create an instance: " + className);
                return false;
            }

            // Map datas
            MapDatas();
            // Set only after data is applied; each successful Map creates or fetches the instance
            // again and reapplies the data.
            isMapped = true;
            return true;
        }
        #endregion

        /// <summary>
        /// 获取序列化的成员
        /// </summary>
        /// <param name="type"></param>
        /// <param name="memberInfos"></param>
        public static void GetSerializedMembers(Type type, List<MemberInfo> memberInfos)
        {
            // Cleared first so that a reused list holds only this type's members.
            memberInfos.Clear();
            Type baseType = type;

            // 拷贝所有父类成员
            while (baseType != null)
            {
                var members = baseType.GetMembers(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Inserting each level at the front puts base members first. For B deriving from
                // A, the order is object's members, then A's, then B's.
                memberInfos.InsertRange(0, members);
                baseType = baseType.BaseType;
            }

            // Each removal steps i back so the element that shifted into position i is still
            // checked.
            for (int i = 0; i < memberInfos.Count; i++)
            {
                MemberInfo member = memberInfos[i];

                // 删除方法
                if (member is MethodInfo) { memberInfos.RemoveAt(i); i--; continue; }

                FieldInfo fieldInfo = member as FieldInfo;
                PropertyInfo propertyInfo = member as PropertyInfo;

                // 不是字段或属性
                if (fieldInfo == null && propertyInfo == null) { memberInfos.RemoveAt(i); i--; continue; }

                NonSerializedAttribute notSerialized = member.GetAttribute<NonSerializedAttribute>(true);
                // 序列化被忽略
                if (notSerialized != null) { memberInfos.RemoveAt(i); i--; continue; }

                // Field
                if (fieldInfo != null)
                {
                    if (ignoreTypes.Contains(fieldInfo.FieldType))
                    {
                        memberInfos.RemoveAt(i); i--; continue;
                    }

                    // private
                    if (!fieldInfo.IsPublic)
                    {
                        SerializeField serializeField = member.GetAttribute<SerializeField>(true);
                        // Non-public fields are kept only when they carry SerializeField, as Unity
                        // requires for serializing them.
                        if (serializeField == null) { memberInfos.RemoveAt(i); i--; continue; }
                    }
                }
                // Property
                else
                {
                    if (ignoreTypes.Contains(propertyInfo.PropertyType))
                    {
                        memberInfos.RemoveAt(i); i--; continue;
                    }

                    // 不可写或不支持
                    if (!propertyInfo.CanWrite) { memberInfos.RemoveAt(i); i--; continue; }

                    // GetSetMethod() with no argument returns only a public setter, so properties
                    // with non-public setters are dropped.
                    MethodInfo setMethod = propertyInfo.GetSetMethod();

                    if (setMethod == null) { memberInfos.RemoveAt(i); i--; continue; }
                }
            }
        }

        #region Private Method
        private void MapDatas()
        {
            if (instance == null) return;

            Type instType = instance.GetType();
            List<MemberInfo> memberInfos = new List<MemberInfo>();

            GetSerializedMembers(instType, memberInfos);

            for (int i = 0; i < memberInfos.Count; i++)
            {
                MemberInfo member = memberInfos[i];

                if (member is FieldInfo)
                {
                    FieldInfo fieldInfo = member as FieldInfo;

                    // Members without a usable entry keep their current values, because SetValue
                    // runs only when Result is true.
                    TResult<object> res = dataSet.GetData(fieldInfo.Name, fieldInfo.FieldType);

                    if (res.Result)
                    {
                        // 映射
                        fieldInfo.SetValue(instance, res.Value);
                    }
                }
                else if (member is PropertyInfo)
                {
                    PropertyInfo propertyInfo = member as PropertyInfo;

                    TResult<object> res = dataSet.GetData(propertyInfo.Name, propertyInfo.PropertyType);

                    if (res.Result)
                    {
                        // 映射
                        propertyInfo.SetValue(instance, res.Value, null);
                    }
                }
            }

            // 映射成功后的回调
            IMappable mapInterface = instance as IMappable;

            // The instance's own hook runs before any outside Maped subscriber.
            if (mapInterface != null)
            {
                // 定制映射
                mapInterface.OnMaped(dataSet);
            }

            if (Maped != null)
            {
                Maped(instance, dataSet);
            }
        }
        #endregion
    }
}
