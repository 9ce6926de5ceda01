/*
 * Caches every loaded type by full name and offers lookups, creation, cloning, attribute reads and
 * member access by path or by key-value map. The static constructor fills the cache once through
 * RefreshTypes, and GetType, Instance, GetAssembly and GetAllSubTypes read only that cache, so
 * types loaded later appear only after RefreshTypes runs again. ParsePath and PasePathName turn a
 * text path into a queue of name and index segments, which GetValueByPathSegment walks one at a
 * time. CreateByMapImpl and GetMemberValue call each other to fill nested objects, structs, lists
 * and dictionaries from Dictionary<string, object> data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace LauncherManager.Helpers
{
    public static class ReflectHelper
    {
        /// <summary>
        /// One step of a parsed path: either a member name (IsArray false, Index -1) or an element
        /// index (IsArray true, empty Name).
        /// </summary>
        private struct PathSegment
        {
            public string Name { get; private set; }
            public bool IsArray { get; private set; }
            public int Index { get; private set; }

            public PathSegment(string name, bool isArray, int index)
            {
                this.Name = name;
                this.IsArray = isArray;
                this.Index = index;
            }
        }

        /// <summary>
        /// Pairs a cached type with the assembly it came from, so GetAssembly can answer by class
        /// name.
        /// </summary>
        private class TypeData
        {
            public Type type;
            public Assembly assembly;
        }

        /// <summary>
        /// Keyed by Type.FullName, so lookups need the namespace-qualified name, with '+' before a
        /// nested type's name. When two assemblies hold the same full name, the one met first in
        /// GetAssemblies order stays.
        /// </summary>
        private static Dictionary<string, TypeData> typeMap = new Dictionary<string, TypeData>();
        /// <summary>
        /// Keyed by simple assembly name. An assembly loaded twice (same simple name) keeps its
        /// first entry, as typeMap keeps the first type.
        /// </summary>
        private static Dictionary<string, Assembly> assemblyMap = new Dictionary<string, Assembly>();

        /// <summary>
        /// Runs RefreshTypes before any member is first used, so the cache is ready without an
        /// explicit call.
        /// </summary>
        static ReflectHelper()
        {
            RefreshTypes();
        }

        /// <summary>
        /// 刷新内部维护的类型数据，
        /// 使用到RefreshTypes之前的对应className将更新到最新版本
        /// </summary>
        public static void RefreshTypes()
        {
            // Both maps are cleared first, so a refresh rebuilds from the current assembly list
            // rather than adding to the old entries.
            typeMap.Clear();
            assemblyMap.Clear();
            var assemblys = AppDomain.CurrentDomain.GetAssemblies();
            for (int asmIndex = 0; asmIndex < assemblys.Length; asmIndex++)
            {
                var asm = assemblys[asmIndex];
                var name = asm.GetName();
                if (assemblyMap.ContainsKey(name.Name)) continue;
                assemblyMap.Add(name.Name, asm);
                Type[] types = null;
                // GetTypes throws for an assembly whose types cannot all be loaded. The error is
                // logged and none of that assembly's types enter typeMap, although its name is
                // already in assemblyMap.
                try
                {
                    types = asm.GetTypes();
                    for (int typeIndex = 0; typeIndex < types.Length; typeIndex++)
                    {
                        var type = types[typeIndex];
                        TypeData typeData = new TypeData();
                        typeData.type = type;
                        typeData.assembly = asm;
                        if (!typeMap.ContainsKey(type.FullName))
                        {
                            typeMap.Add(type.FullName, typeData);
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.LogErrorFormat("Failed to load assembly types [{0}]: {1}", asm.GetName().Name, e.Message);
                }
            }
        }

        /// <summary>
        /// Uses Activator.CreateInstance directly, so the type needs a parameterless constructor,
        /// and a ScriptableObject is not routed through ScriptableObject.CreateInstance as Create
        /// does. Returns null for an empty or unknown name.
        /// </summary>
        public static object Instance(string className)
        {
            if (string.IsNullOrEmpty(className))
            {
                return null;
            }
            TypeData tyepData = null;
            if (!typeMap.TryGetValue(className, out tyepData))
            {
                return null;
            }
            return Activator.CreateInstance(tyepData.type);
        }

        public static Assembly GetAssembly(string className)
        {
            if (string.IsNullOrEmpty(className))
            {
                return null;
            }
            TypeData tyepData = null;
            if (!typeMap.TryGetValue(className, out tyepData))
            {
                return null;
            }
            return tyepData.assembly;
        }

        public static Type GetType(string className)
        {
            if (string.IsNullOrEmpty(className))
            {
                return null;
            }
            TypeData tyepData = null;
            if (!typeMap.TryGetValue(className, out tyepData))
            {
                return null;
            }
            return tyepData.type;
        }

        public static Type[] GetAllSubTypes(Type type)
        {
            return GetAllSubTypes(type, false);
        }

        /// <summary>
        /// Scans the whole type cache and keeps every type assignable to the given one, so an
        /// interface yields its implementers and a class its subclasses. The type itself is kept
        /// only when includeSelf is true, and the order follows typeMap enumeration.
        /// </summary>
        public static Type[] GetAllSubTypes(this Type type, bool includeSelf)
        {
            var subTypes = new List<Type>();
            var enumerator = typeMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Type t = enumerator.Current.Value.type;
                if (!includeSelf && t == type)
                {
                    continue;
                }
                if (t.IsAssignableTo(type))
                {
                    subTypes.Add(t);
                }
            }
            return subTypes.ToArray();
        }

        /// <summary>
        /// Clears the list, then gathers each class's own instance fields from the most derived
        /// type up to object, so derived fields come first. Fields marked NonSerialized are
        /// dropped, and non-public fields stay only when they carry SerializeField.
        /// </summary>
        public static void GetSerializedFields(Type type, List<FieldInfo> fieldInfos)
        {
            fieldInfos.Clear();
            while (type != null)
            {
                var fields = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                fieldInfos.AddRange(fields);
                type = type.BaseType;
            }
            int index = 0;
            while (index < fieldInfos.Count)
            {
                var fieldInfo = fieldInfos[index];
                if (fieldInfo.IsStatic)
                {
                    index++;
                    continue;
                }
                if (GetAttribute<NonSerializedAttribute>(fieldInfo) != null)
                {
                    // After RemoveAt the next field slides into this index, so index is stepped
                    // back and the shared index++ below leaves it where it was.
                    fieldInfos.RemoveAt(index);
                    index --;
                }
                else if (!fieldInfo.IsPublic)
                {
                    if (GetAttribute<SerializeField>(fieldInfo) == null)
                    {
                        fieldInfos.RemoveAt(index);
                        index--;
                    }
                }
                index ++;
            }
        }

        /// <summary>
        /// Parses the path and walks it from type. An index segment moves to the array or List
        /// element type, and a name segment moves to the type of the matching field or property.
        /// Example: 'items[2].name' becomes items, [2], name, ending at the type of name on the
        /// element type of items. Returns null for an empty path or any unknown name. With
        /// unitySerializePath, 'items.Array.data[2]' is read as 'items[2]'.
        /// </summary>
        public static Type GetTypeByPath(Type type, string path, bool unitySerializePath=false)
        {
            Queue<PathSegment> segments = new Queue<PathSegment>();
            ParsePath(path, unitySerializePath, segments);
            if (segments.Count == 0)
            {
                return null;
            }
            const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

            //loop, get the class type by path
            Type dataType = type;
            while (segments.Count > 0)
            {
                var seg = segments.Dequeue();
                if (seg.IsArray)
                {
                    //array
                    dataType = dataType.GetArrayOrListElementType();
                }
                else
                {
                    var t = dataType;
                    dataType = null;
                    // DeclaredOnly limits each lookup to one class, so the loop walks BaseType to
                    // reach members declared on base classes. Within one class, a field wins over
                    // a property of the same name.
                    while (t != null)
                    {
                        var field = t.GetField(seg.Name, bindingFlags);
                        if (field != null)
                        {
                            dataType = field.FieldType;
                            break;
                        }
                        var property = t.GetProperty(seg.Name, bindingFlags);
                        if (property != null)
                        {
                            dataType = property.PropertyType;
                            break;
                        }
                        t = t.BaseType;
                    }
                    if (dataType == null)
                    {
                        return null;
                    }
                }
            }

            return dataType;
        }

        /// <summary>
        /// Parses the path itself instead of using ParsePath, and resolves fields only, never
        /// properties. The result is the last field reached, or null when any name is missing.
        /// </summary>
        public static FieldInfo GetFieldInfoByPath(Type type, string path)
        {
            Type t = type;
            FieldInfo field = null;
            while(!string.IsNullOrEmpty(path))
            {
                // On an array or List type it drops everything up to the ']' and the character
                // after it. Example: 'list[3].value' splits off 'list' at '[', leaving '3].value';
                // ']' is at 1, so the rest is 'value'. The same skip handles
                // 'list.Array.data[3].value', and Mathf.Min keeps Substring in range when the path
                // ends at ']'.
                if (t.IsArrayOrList())
                {
                    int i = path.IndexOf(']');
                    if (i < 0)
                    {
                        return null;
                    }
                    path = path.Substring(Mathf.Min(i + 2, path.Length));
                    t = t.GetArrayOrListElementType();
                }
                else
                {
                    var name = path;
                    var index = path.IndexOfAny(new[] { '.', '[' });
                    if (index >= 0)
                    {
                        name = path.Substring(0, index);
                        path = path.Substring(index + 1);
                    }
                    else
                    {
                        path = string.Empty;
                    }
                    FieldInfo fieldInfo = null;
                    Type baseType = t;
                    while (baseType != null)
                    {
                        // Without DeclaredOnly, GetField already returns public and protected
                        // inherited fields, but a private field of a base class is found only by
                        // walking BaseType.
                        fieldInfo = baseType.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                        if (fieldInfo != null)
                        {
                            break;
                        }
                        baseType = baseType.BaseType;
                    }
                    if (fieldInfo == null)
                    {
                        return null;
                    }
                    field = fieldInfo;
                    t = fieldInfo.FieldType;
                }
            }

            return field;
        }

        /// <summary>
        /// An empty path returns obj itself, while an unparsable path returns null. Walking stops
        /// as soon as a step yields null, so a missing member and a member holding null both give
        /// null.
        /// </summary>
        public static object GetValueByPath(object obj, string path, bool unitySerializePath=false)
        {
            if (obj == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))
            {
                return obj;
            }

            Queue<PathSegment> segments = new Queue<PathSegment>();
            if (!ParsePath(path, unitySerializePath, segments) || segments.Count == 0)
            {
                return null;
            }

            while (segments.Count > 0 && obj != null)
            {
                obj = GetValueByPathSegment(segments.Dequeue(), obj);
            }

            return obj;
        }

        /// <summary>
        /// Walks all but the last segment with GetValueByPathSegment, then writes the last one.
        /// Example: 'items[2]' parses to items and [2]. The walk fetches the items collection, and
        /// the write stores value at index 2, returning false if 2 is out of range.
        /// </summary>
        public static bool SetValueByPath(object obj, string path, object value, bool unitySerializePath = false)
        {
            if (obj == null)
            {
                return false;
            }
            Queue<PathSegment> segments = new Queue<PathSegment>();
            if (!ParsePath(path, unitySerializePath, segments) || segments.Count == 0)
            {
                return false;
            }

            while (segments.Count > 1 && obj != null)
            {
                obj = GetValueByPathSegment(segments.Dequeue(), obj);
            }
            if (obj == null)
            {
                return false;
            }

            var seg = segments.Dequeue();
            const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            var type = obj.GetType();
            if (seg.IsArray)
            {
                int index = seg.Index;
                if (IsList(obj.GetType()))
                {
                    IList list = obj as IList;
                    if (index >= 0 && index < list.Count)
                    {
                        list[index] = value;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Array array = obj as Array;
                    if (index >= 0 && index < array.Length)
                    {
                        array.SetValue(value, index);
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                // Looks for a field first, then a property, one class at a time up the base chain,
                // because the binding flags include DeclaredOnly.
                while (type != null)
                {
                    var field = type.GetField(seg.Name, bindingFlags);
                    if (field != null)
                    {
                        field.SetValue(obj, value);
                        return true;
                    }
                    var prop = type.GetProperty(seg.Name, bindingFlags);
                    if (prop != null)
                    {
                        if (prop.CanWrite)
                        {
                            prop.SetValue(obj, value, null);
                        }
                        return true;
                    }
                    type = type.BaseType;
                }
            }
            return false;
        }

        /// <summary>
        /// Strings default to an empty string instead of null. Other value types get their zero
        /// value from Activator.CreateInstance, and the remaining reference types get null.
        /// </summary>
        public static object GetDefaultValue(Type type)
        {
            if (type == typeof(string))
            {
                return string.Empty;
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        public static TAttriburte GetAttribute<TAttriburte>(this Type classType, bool inherit = true) where TAttriburte : Attribute
        {
            return GetAttribute(classType, typeof(TAttriburte), inherit) as TAttriburte;
        }

        public static TAttriburte GetAttribute<TClass, TAttriburte>(bool inherit = true) where TAttriburte : Attribute
        {
            return GetAttribute(typeof(TClass), typeof(TAttriburte), inherit) as TAttriburte;
        }

        public static TAttriburte GetAttribute<TAttriburte>(this MemberInfo memberInfo, bool inherit = true) where TAttriburte : Attribute
        {
            return GetAttribute(memberInfo, typeof(TAttriburte), inherit) as TAttriburte;
        }

        /// <summary>
        /// Returns the first non-null attribute of the requested type, or null when either argument
        /// is null or none is found. inherit is passed to GetCustomAttributes unchanged.
        /// </summary>
        public static Attribute GetAttribute(MemberInfo memberInfo, Type attributeType, bool inherit = true)
        {
            if (memberInfo == null || attributeType == null)
            {
                return null;
            }
            var attributes = memberInfo.GetCustomAttributes(attributeType, inherit);
            for (int i = 0; i < attributes.Length; i++)
            {
                var attribute = attributes[i];
                if (attribute == null)
                {
                    continue;
                }
                return attribute as Attribute;
            }
            return null;
        }

        /// <summary>
        /// ScriptableObject types go through ScriptableObject.CreateInstance, which Unity requires
        /// for them. Every other type needs a parameterless constructor for
        /// Activator.CreateInstance.
        /// </summary>
        public static object Create(this Type type)
        {
            if (type.IsAssignableTo<ScriptableObject>())
            {
                return ScriptableObject.CreateInstance(type);
            }
            else
            {
                return Activator.CreateInstance(type);
            }
        }

        public static T Create<T>() where T : class, new()
        {
            var type = typeof(T);

            // Unlike the non-generic Create, other UnityEngine.Object types are refused: the
            // method logs a NotSupportedException and returns null.
            if (type.IsAssignableTo<ScriptableObject>())
            {
                return ScriptableObject.CreateInstance(type) as T;
            }
            else if (type.IsAssignableTo<UnityEngine.Object>())
            {
                Debug.LogException(new System.NotSupportedException("UnityEngine.Object not support create instance."));
                return null;
            }
            else
            {
                return Activator.CreateInstance(type) as T;
            }
        }

        /// <summary>
        /// Makes a shallow copy. Other UnityEngine.Object values are duplicated by
        /// Object.Instantiate, and ScriptableObjects are logged and give null. Any other type gets
        /// a new instance from its parameterless constructor, with fields set from src, so
        /// referenced objects are shared rather than copied.
        /// </summary>
        public static object Clone(object src)
        {
            if (src == null)
            {
                return null;
            }

            object inst = null;
            var type = src.GetType();
            if (type.IsAssignableTo<ScriptableObject>())
            {
                Debug.LogException(new System.NotSupportedException("ScriptableObject not support clone instance."));
            }
            else
            {
                if (type.IsAssignableTo<UnityEngine.Object>())
                {
                    return UnityEngine.Object.Instantiate(src as UnityEngine.Object);
                }
                inst = Activator.CreateInstance(type);
            }

            if (inst == null)
            {
                return null;
            }

            // Each class of the chain lists its own fields, so private fields of base classes are
            // copied as well.
            var fieldInfos = new List<FieldInfo>();
            for (var declaringType = type; declaringType != null; declaringType = declaringType.BaseType)
            {
                fieldInfos.AddRange(declaringType.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
            }
            for (int i = 0; i < fieldInfos.Count; i ++)
            {
                var fieldInfo = fieldInfos[i];
                // Fields marked NonSerialized keep whatever the parameterless constructor gave
                // them.
                if (fieldInfo.IsNotSerialized)
                {
                    continue;
                }
                fieldInfo.SetValue(inst, fieldInfo.GetValue(src));
            }
            
            return inst;
        }

        public static bool CreateByMap<T>(T obj, Dictionary<string, object> datas)
        {
            return CreateByMapImpl(obj, datas);
        }

        public static bool CreateByMap(object obj, Dictionary<string, object> datas)
        {
            return CreateByMapImpl(obj, datas);
        }

        /// <summary>
        /// True for structs such as Vector3 or DateTime and false for primitives like int, for
        /// enums and for decimal. GetMemberValue fills types that pass this test field by field
        /// from a map.
        /// </summary>
        public static bool IsStruct(this Type type)
        {
            return type.IsValueType && !type.IsPrimitive && !type.IsEnum && type != typeof(Decimal);
        }

        /// <summary>
        /// Covers the TypeCode range from SByte to Decimal, so bool and char are excluded. An enum
        /// reports its underlying type's code and therefore counts as numeric.
        /// </summary>
        public static bool IsNumeric(this Type type)
        {
            TypeCode typeCode = Type.GetTypeCode(type);
            return typeCode >= TypeCode.SByte && typeCode <= TypeCode.Decimal;
        }

        public static bool IsAssignableTo<T>(this Type type)
        {
            return IsAssignableTo(type, typeof(T));
        }

        /// <summary>
        /// Reverses IsAssignableFrom so the call reads 'type can be assigned to assignableType'. It
        /// is true also for the same type, a base class or an implemented interface.
        /// </summary>
        public static bool IsAssignableTo(this Type type, Type assignableType)
        {
            return assignableType.IsAssignableFrom(type);
        }

        /// <summary>
        /// Matches only List&lt;T&gt; itself, not other IList types or classes derived from
        /// List&lt;T&gt;.
        /// </summary>
        public static bool IsList(this Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        public static bool IsArrayOrList(this Type type)
        {
            return type.IsArray || IsList(type);
        }

        public static Type GetArrayOrListElementType(this Type type)
        {
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            if (IsList(type))
            {
                return type.GetGenericArguments()[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry of Enum.GetValues, which orders values by their unsigned
        /// magnitude rather than by declaration order. Returns null for a null type, a non-enum
        /// type or an enum with no members.
        /// </summary>
        public static System.Enum GetDefaultEnum(Type type)
        {
            if (type == null)
            {
                return default;
            }

            System.Enum @default = null;
            if (type != null && type.IsEnum)
            {
                var array = Enum.GetValues(type);
                if (array.Length > 0)
                {
                    @default = (Enum)array.GetValue(0);
                }
            }

            return @default;
        }

        /// <summary>
        /// Fills public fields and properties of obj from a string-keyed map. Keys are matched
        /// after trimming trailing underscores from member names, so a field "id_" matches key
        /// "id". A field wins over a property with the same key. Keys that match no member, or
        /// only a read-only property, are ignored.
        /// </summary>
        private static bool CreateByMapImpl(object obj, object datas)
        {
            if (obj == null || datas == null)
            {
                return false;
            }
            // datas must be exactly Dictionary<string, object>; any other type, including a class
            // derived from it, is logged and refused.
            if (datas.GetType() != typeof(Dictionary<string, object>))
            {
                Debug.LogException(new Exception("Field value type does not match Map<string, object>."));
                return false;
            }

            var map = (datas as Dictionary<string, object>);
            var type = obj.GetType();
            var fieldInfos = type.GetFields();
            var propInfos = type.GetProperties();
            // Add throws if two public fields trim to the same key, such as 'id' and 'id_';
            // properties follow the same rule.
            Dictionary<string, FieldInfo> fieldInfoDict = new Dictionary<string, FieldInfo>();
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                var fieldInfo = fieldInfos[i];
                fieldInfoDict.Add(fieldInfo.Name.TrimEnd('_'), fieldInfo);
            }
            Dictionary<string, PropertyInfo> propInfoDict = new Dictionary<string, PropertyInfo>();
            for (int i = 0; i < propInfos.Length; i++)
            {
                var propInfo = propInfos[i];
                propInfoDict.Add(propInfo.Name.TrimEnd('_'), propInfo);
            }

            var enumerator = map.GetEnumerator();
            while (enumerator.MoveNext())
            {
                FieldInfo fieldInfo = null;
                PropertyInfo propInfo = null;
                if (fieldInfoDict.TryGetValue(enumerator.Current.Key, out fieldInfo))
                {
                    var value = GetMemberValue(fieldInfo.FieldType, enumerator.Current.Value);
                    fieldInfo.SetValue(obj, value);
                }
                else if (propInfoDict.TryGetValue(enumerator.Current.Key, out propInfo) && propInfo.CanWrite)
                {
                    var value = GetMemberValue(propInfo.PropertyType, enumerator.Current.Value);
                    propInfo.SetValue(obj, value, null);
                }
            }
            return true;
        }

        /// <summary>
        /// Converts one map value to the member's type. It calls CreateByMapImpl for structs and
        /// class objects and calls itself for List and Dictionary elements. Strings come back as
        /// given, and so do generic types other than List and Dictionary, which are also logged.
        /// </summary>
        private static object GetMemberValue(Type memeberType, object memberData)
        {
            object v = memberData;
            // A nullable member takes a plain value as its underlying type.
            if (memberData != null && Nullable.GetUnderlyingType(memeberType) != null)
            {
                memeberType = Nullable.GetUnderlyingType(memeberType);
            }
            // For a nullable member with null data the type stays Nullable<T>, which IsStruct
            // accepts. Create then returns null, CreateByMapImpl returns false on it, and the
            // result is null.
            if (IsStruct(memeberType))
            {
                var boxedStruct = Create(memeberType);
                CreateByMapImpl(boxedStruct, memberData);
                v = boxedStruct;
            }
            else if (memeberType.IsEnum)
            {
                // An enum takes its name or its number.
                v = memberData is string ? Enum.Parse(memeberType, (string)memberData) : Enum.ToObject(memeberType, Convert.ChangeType(memberData, Enum.GetUnderlyingType(memeberType)));
            }
            else if (memeberType.IsValueType)
            {
                // Convert.ChangeType handles number-to-number and string-to-number conversion, for
                // example a double 3.0 becoming an int 3 for an int field.
                v = Convert.ChangeType(memberData, memeberType);
            }
            else
            {
                if (memeberType.IsGenericType)
                {
                    if (memeberType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        // List data is a map keyed by '0', '1' and so on, and the loop reads only
                        // indexes below the map's count. With keys '0' and '2', index 1 is logged
                        // as missing and '2' is never read.
                        var mp = (Dictionary<string, object>)memberData;
                        IList list = Create(memeberType) as IList;
                        for (int i = 0; i < mp.Count; i++)
                        {
                            object data = null;
                            if (!mp.TryGetValue(i.ToString(), out data))
                            {
                                Debug.LogException(new System.Exception($"Failed to fill List, because the data can not find the {i} index"));
                            }
                            else
                            {
                                // Elements are converted as members are: numbers are converted,
                                // strings kept and objects filled from their maps.
                                var value = GetMemberValue(memeberType.GetGenericArguments()[0], data);
                                list.Add(value);
                            }
                        }
                        v = list;
                    }
                    else if (memeberType.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                    {
                        var types = memeberType.GetGenericArguments();
                        var keyType = types[0];
                        var valueType = types[1];
                        // This check only logs; the loop below still runs.
                        if (!(keyType.IsValueType || keyType == typeof(string)))
                        {
                            Debug.LogException(new Exception("The map key type must be a value type."));
                        }

                        Dictionary<string, object> dictDatas = (Dictionary<string, object>)memberData;
                        IDictionary dict = Create(memeberType) as IDictionary;
                        var dictEnum = dictDatas.GetEnumerator();
                        while (dictEnum.MoveNext())
                        {
                            // Map keys arrive as strings. Enum keys are parsed by member name, and
                            // other key types go through Convert.ChangeType, so '5' becomes 5 for
                            // an int key.
                            var key = keyType.IsEnum ? Enum.Parse(keyType, dictEnum.Current.Key) : Convert.ChangeType(dictEnum.Current.Key, keyType);
                            var value = GetMemberValue(valueType, dictEnum.Current.Value);
                            dict.Add(key, value);
                        }
                        v = dict;
                    }
                    else
                    {
                        Debug.LogException(new Exception("Unsupported data type: " + memeberType.Name));
                    }

                }
                else if (memeberType != typeof(string))
                {
                    // Any other class is created through Create and filled from the nested map; a
                    // string passes through unchanged.
                    var tempObj = Create(memeberType);
                    CreateByMapImpl(tempObj, memberData);
                    v = tempObj;
                }
            }
            return v;
        }

        /// <summary>
        /// Splits the path on '.' and hands each piece to PasePathName. With unitySerializePath,
        /// Unity's '.Array.data[' is first rewritten to '[', so 'items.Array.data[2].name' reads as
        /// 'items[2].name'. Returns false for an empty path or a piece with a bad index, and a
        /// trailing '.' ends parsing without adding an empty piece.
        /// </summary>
        private static bool ParsePath(string path, bool unitySerializePath, Queue<PathSegment> segments)
        {
            if (segments == null)
            {
                return false;
            }

            const char separator = '.';
            const string arrayDataToken = ".Array.data[";
            const char indexOpenChar = '[';
            const char indexCloseChar = ']';

            segments.Clear();
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            if (unitySerializePath)
            {
                path = path.Replace(arrayDataToken, indexOpenChar.ToString());
            }

            int index = 0;
            var sparatorIndex = path.IndexOf(separator);
            if (sparatorIndex < 0)
            {
                return PasePathName(path, segments);
            }
            else 
            {     
                while (sparatorIndex >= 0)
                {
                    var name = path.Substring(index, sparatorIndex - index);
                    if (!PasePathName(name, segments))
                    {
                        return false;
                    }
                    index = sparatorIndex + 1;
                    if (index >= path.Length)
                    {
                        break;
                    }
                    sparatorIndex = path.IndexOf(separator, index);
                    if (sparatorIndex < 0)
                    {
                        if (index < path.Length)
                        {
                            name = path.Substring(index);
                            if (!PasePathName(name, segments))
                            {
                                return false;
                            }
                        }
                        break;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Splits one piece into a name segment and, if it ends in '[n]', an index segment.
        /// Example: 'items[2]' has '[' at 5 and length 8, so the index text spans 8-5-2 = 1
        /// character, '2'. Only the last bracket pair is read. An empty or non-integer index
        /// returns false, and a ']' without '[' keeps the whole piece as a name.
        /// </summary>
        private static bool PasePathName(string name, Queue<PathSegment> segments)
        {
            if (name[name.Length - 1] == ']')
            {
                var index = name.LastIndexOf('[');
                if (index >= 0)
                {
                    var indexTextLength = name.Length - index - 2;
                    var dataIndexStr = name.Substring(index + 1, indexTextLength);
                    if (string.IsNullOrEmpty(dataIndexStr))
                    {
                        return false;
                    }
                    if (!int.TryParse(dataIndexStr, out var arrayIndex))
                    {
                        return false;
                    }
                    name = name.Substring(0, index);
                    segments.Enqueue(new PathSegment(name, false, -1));
                    segments.Enqueue(new PathSegment(string.Empty, true, arrayIndex));
                }
                else
                {
                    segments.Enqueue(new PathSegment(name, false, -1));
                }
            }
            else
            {
                segments.Enqueue(new PathSegment(name, false, -1));
            }
            return true;
        }

        /// <summary>
        /// Resolves one segment against obj. An index reads a List or array element, and a name
        /// reads the first field or property found from obj's class upward. Out-of-range indexes,
        /// missing members, unreadable properties and null values all return null.
        /// </summary>
        private static object GetValueByPathSegment(PathSegment seg, object obj)
        {
            if (obj == null)
            {
                return null;
            }

            const BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            if (seg.IsArray)
            {
                int index = seg.Index;
                // A List is indexed through IList; any other object is treated as an Array.
                if (IsList(obj.GetType()))
                {
                    IList list = obj as IList;
                    if (index >= 0 && index < list.Count)
                    {
                        obj = list[index];
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    Array array = obj as Array;
                    if (index >= 0 && index < array.Length)
                    {
                        obj = array.GetValue(index);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                var type = obj.GetType();
                var o = obj;
                obj = null;
                while (type != null)
                {
                    var field = type.GetField(seg.Name, bindingFlags);
                    if (field != null)
                    {
                        obj = field.GetValue(o);
                        break;
                    }
                    var prop = type.GetProperty(seg.Name, bindingFlags);
                    if (prop != null)
                    {
                        if (prop.CanRead)
                        {
                            obj = prop.GetValue(o, null);
                        }
                        break;
                    }
                    type = type.BaseType;
                }
                if (obj == null)
                {
                    return null;
                }
            }
            return obj;
        }
    }
}
