// Stand-in for ToLua's small types (LuaInterface): LuaCSFunction, MonoPInvokeCallbackAttribute, LuaException, LuaMisc, LuaGCOptions, ObjectTranslator, LuaFileUtils.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LuaInterface
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg)
        {
        }
    }

    public enum LuaGCOptions
    {
        /// <summary>
        /// This stub defines only the collect and count options. ToLua's enum also lists Lua's
        /// other collectgarbage options, such as LUA_GCSTOP and LUA_GCSTEP, with their Lua C API
        /// values.
        /// </summary>
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
    }

    public static class LuaMisc
    {
        /// <summary>A C#-like name: DG.Tweening.Core.DOGetter&lt;float&gt; reads DG.Tweening.Core.DOGetter&lt;Single&gt;.</summary>
        public static string GetTypeName(Type t)
        {
            if (t.IsArray)
            {
                return GetTypeName(t.GetElementType()) + "[]";
            }
            string name = (t.FullName ?? t.Name).Replace('+', '.');
            if (!t.IsGenericType)
            {
                return name;
            }
            int i = name.IndexOf('`');
            List<string> args = new List<string>();
            foreach (Type a in t.GetGenericArguments())
            {
                args.Add(GetTypeName(a));
            }
            return (i >= 0 ? name.Substring(0, i) : name) + "<" + string.Join(",", args.ToArray()) + ">";
        }

        internal static string ShortName(Type t)
        {
            int i = t.Name.IndexOf('`');
            return i >= 0 ? t.Name.Substring(0, i) : t.Name;
        }
    }

    /// <summary>The C# objects Lua holds, by the id their userdata carries.</summary>
    public class ObjectTranslator
    {
        class Identity : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return x.GetType().IsEnum ? x.Equals(y) : ReferenceEquals(x, y);
            }

            public int GetHashCode(object o)
            {
                return o.GetType().IsEnum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }

        readonly List<object> objects = new List<object>();
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(new Identity());

        public static ObjectTranslator Get(IntPtr L)
        {
            return LuaState.Get(L).translator;
        }

        public object GetObject(int udata)
        {
            return udata >= 0 && udata < objects.Count ? objects[udata] : null;
        }

        internal bool TryGetId(object o, out int id)
        {
            return ids.TryGetValue(o, out id);
        }

        internal int Add(object o)
        {
            int id;
            if (free.Count > 0)
            {
                id = free.Pop();
                objects[id] = o;
            }
            else
            {
                id = objects.Count;
                objects.Add(o);
            }
            if (!o.GetType().IsValueType || o.GetType().IsEnum)
            {
                ids[o] = id;
            }
            return id;
        }

        internal void Remove(int id)
        {
            object o = GetObject(id);
            if (o == null)
            {
                return;
            }
            int current;
            if (ids.TryGetValue(o, out current) && current == id)
            {
                ids.Remove(o);
            }
            objects[id] = null;
            free.Push(id);
        }
    }

    /// <summary>Finds script files by name under the search paths.</summary>
    public class LuaFileUtils
    {
        static LuaFileUtils instance;
        readonly List<string> searchPaths = new List<string>();

        public static LuaFileUtils Instance
        {
            get { return instance ?? (instance = new LuaFileUtils()); }
        }

        /// <summary>A folder, or a pattern with '?' standing for the script name.</summary>
        internal void AddSearchPath(string path)
        {
            path = path.Replace('\\', '/');
            if (!path.Contains("?"))
            {
                path = path.TrimEnd('/') + "/?.lua";
            }
            if (!searchPaths.Contains(path))
            {
                searchPaths.Add(path);
            }
        }

        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            if (Path.IsPathRooted(fileName) && File.Exists(fileName))
            {
                return fileName;
            }
            if (fileName.EndsWith(".lua"))
            {
                fileName = fileName.Substring(0, fileName.Length - 4);
            }
            foreach (string path in searchPaths)
            {
                string full = path.Replace("?", fileName);
                if (File.Exists(full))
                {
                    return full;
                }
            }
            return null;
        }

        internal byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            return path != null ? File.ReadAllBytes(path) : null;
        }
    }
}
