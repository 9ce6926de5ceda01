// Stand-in for the engine's Resources (UnityEngine): files under <dataPath>/Resources; any file is a TextAsset, other types blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        internal static string FindFile(string dir, string path)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(dir)) return null;
            var full = Path.Combine(dir, path);
            // A path that includes the file extension also matches in this stub, unlike Unity,
            // where the extension must be left off or nothing is found.
            if (File.Exists(full)) return full;
            var d = Path.GetDirectoryName(full);
            if (!Directory.Exists(d)) return null;
            var n = Path.GetFileName(full);
            foreach (var f in Directory.GetFiles(d, n + ".*"))
                if (Path.GetFileNameWithoutExtension(f) == n && !f.EndsWith(".meta", StringComparison.Ordinal)) return f;
            return null;
        }

        // Makes the asset of a file (or bytes) as the requested type: a TextAsset, a ScriptableObject filled from JSON, or a blank placeholder.
        internal static Object MakeAsset(string name, byte[] bytes, Type type, Type declared = null)
        {
            if (type == null) type = typeof(Object);
            if (declared != null && type.IsAssignableFrom(declared)) type = declared;
            // Any file with no specific type requested becomes a TextAsset in this stub, whereas
            // Unity gives the file's imported asset type, such as a Texture2D for an image.
            if (type == typeof(Object) || type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(name, bytes);
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract) return null;
            Object o;
            if (type == typeof(GameObject)) o = new GameObject(name, true);
            else if (typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name, true);
                return type.IsInstanceOfType(go.transform) ? go.transform : go.AddComponent(type);
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var so = (ScriptableObject)Activator.CreateInstance(type, true);
                if (bytes != null && bytes.Length > 0) AssetJson.Populate(so, bytes);
                ScriptableObject.Awaken(so);
                o = so;
            }
            else
            {
                try { o = (Object)Activator.CreateInstance(type, true); }
                catch (MissingMethodException)
                {
                    o = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                    o.Register();
                }
            }
            o.name = name;
            return o;
        }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            var file = FindFile(Root, path);
            if (file == null) return null;
            var t = systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) ? typeof(TextAsset) : systemTypeInstance;
            var key = Path.GetFullPath(file) + "|" + t.FullName;
            Object o;
            if (s_Cache.TryGetValue(key, out o) && o != null) return o;
            o = MakeAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file), systemTypeInstance);
            if (o != null) s_Cache[key] = o;
            return o;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload is GameObject || assetToUnload is Component) throw new ArgumentException("UnloadAsset may only be used on individual assets and can not be used on GameObject's / Components / AssetBundles or GameManagers");
            foreach (var kv in new List<KeyValuePair<string, Object>>(s_Cache)) if (ReferenceEquals(kv.Value, assetToUnload)) s_Cache.Remove(kv.Key);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // The stub drops every cached entry, even assets still referenced, so a later Load
            // builds a new object; Unity keeps referenced assets loaded and returns the same
            // instance.
            s_Cache.Clear();
            GC.Collect();
            var op = new AsyncOperation();
            op.Begin();
            return op;
        }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return (T[])Object.FindObjects(typeof(T), true, true); }

        internal static void ResetAll() { s_Cache.Clear(); }
    }
}
