// Stand-in for the engine's AssetBundle (UnityEngine) in a plain format of its own: a zip archive with one entry per asset
// (its path in the bundle). A file is a TextAsset; an entry "<path>.type" names the type of asset <path> (a ScriptableObject
// is then JSON of its serialized fields, other types blank placeholders); ".unity" entries are (blank) scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal Func<AssetBundle> m_Load;
        AssetBundle m_Bundle;
        bool m_Loaded;
        /// <summary>
        /// Loads lazily, on the calling thread, when assetBundle is first read or the request
        /// completes; Unity loads the bundle in the background.
        /// </summary>
        public AssetBundle assetBundle { get { if (!m_Loaded) { m_Loaded = true; m_Bundle = m_Load(); } return m_Bundle; } }
        internal override void OnComplete() { var _ = assetBundle; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Func<Object[]> m_Load;
        Object[] m_Assets;
        public Object asset { get { var a = allAssets; return a.Length > 0 ? a[0] : null; } }
        public Object[] allAssets { get { if (m_Assets == null) m_Assets = m_Load() ?? new Object[0]; return m_Assets; } }
        internal override void OnComplete() { var _ = allAssets; }
    }

    public sealed class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> m_Assets = new List<string>(), m_Scenes = new List<string>();
        // Loaded assets, held weakly: as in the engine, an asset's script object goes once nothing references it.
        readonly Dictionary<string, WeakReference<Object>> m_Cache = new Dictionary<string, WeakReference<Object>>();

        AssetBundle() { }

        internal static IEnumerable<AssetBundle> LoadedBundles() { return s_Loaded.ToArray(); }
        internal static void ResetAll() { s_Loaded.Clear(); }

        public bool isStreamedSceneAssetBundle { get { return m_Scenes.Count > 0; } }

        internal static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        internal static AssetBundle Open(byte[] data, uint crc, string name)
        {
            if (data == null) return null;
            // The CRC here is taken over the raw file bytes, zip compression included, whereas
            // Unity's crc covers the bundle's uncompressed content.
            if (crc != 0 && Crc32(data) != crc)
            {
                Debug.LogError("CRC Mismatch. Provided " + crc + ", calculated " + Crc32(data) + " from data. Will not load AssetBundle '" + name + "'");
                return null;
            }
            var b = new AssetBundle();
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                    foreach (var e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (var s = e.Open()) using (var ms = new MemoryStream()) { s.CopyTo(ms); b.m_Entries[e.FullName] = ms.ToArray(); }
                    }
            }
            catch (InvalidDataException)
            {
                b.MarkDestroyed();
                Debug.LogError("Failed to decompress data for the AssetBundle '" + name + "'.");
                return null;
            }
            foreach (var k in b.m_Entries.Keys)
            {
                if (k.EndsWith(".type", StringComparison.OrdinalIgnoreCase) && b.m_Entries.ContainsKey(k.Substring(0, k.Length - 5))) continue;
                if (k.EndsWith(".unity", StringComparison.OrdinalIgnoreCase)) b.m_Scenes.Add(k); else b.m_Assets.Add(k);
            }
            b.m_Assets.Sort(StringComparer.Ordinal);
            b.m_Scenes.Sort(StringComparer.Ordinal);
            foreach (var other in s_Loaded)
                if (other.m_Entries.Count > 0 && SameFiles(other, b))
                {
                    b.MarkDestroyed();
                    Debug.LogError("The AssetBundle '" + name + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                    return null;
                }
            b.name = name ?? "";
            s_Loaded.Add(b);
            return b;
        }

        static bool SameFiles(AssetBundle a, AssetBundle b)
        {
            if (a.m_Entries.Count != b.m_Entries.Count) return false;
            foreach (var k in a.m_Entries.Keys) if (!b.m_Entries.ContainsKey(k)) return false;
            return true;
        }

        static byte[] ReadFile(string path, ulong offset)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var all = File.ReadAllBytes(path);
            if (offset == 0) return all;
            var part = new byte[Math.Max(0, all.Length - (int)offset)];
            Array.Copy(all, (int)offset, part, 0, part.Length);
            return part;
        }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset) { return Open(ReadFile(path, offset), crc, Path.GetFileName(path)); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return LoadFromFileAsync(path, crc, 0); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset) { return Async(() => LoadFromFile(path, crc, offset)); }
        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return Open(binary, crc, ""); }
        public static AssetBundle LoadFromStream(Stream stream, uint crc) { return LoadFromStream(stream, crc, 0); }
        /// <summary>
        /// managedReadBufferSize is ignored and the whole stream is copied into memory before
        /// opening; in Unity it sets the size of the read buffer.
        /// </summary>
        public static AssetBundle LoadFromStream(Stream stream, uint crc, uint managedReadBufferSize)
        {
            if (stream == null || !stream.CanRead) throw new ArgumentException("Stream must be readable");
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return Open(ms.ToArray(), crc, "");
        }

        static AssetBundleCreateRequest Async(Func<AssetBundle> load)
        {
            var r = new AssetBundleCreateRequest { m_Load = load };
            r.Begin();
            return r;
        }

        // ---- assets ----
        string Resolve(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            foreach (var a in m_Assets) if (string.Equals(a, name, StringComparison.OrdinalIgnoreCase)) return a;
            foreach (var a in m_Assets)
                if (string.Equals(Path.GetFileName(a), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(a), name, StringComparison.OrdinalIgnoreCase)) return a;
            return null;
        }

        Type DeclaredType(string entry)
        {
            byte[] t;
            if (!m_Entries.TryGetValue(entry + ".type", out t)) return null;
            var tn = System.Text.Encoding.UTF8.GetString(t).Trim();
            var type = Type.GetType(tn);
            if (type == null)
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = asm.GetType(tn);
                    if (type != null) break;
                }
            if (type == null) Debug.LogError("The type of asset '" + entry + "' cannot be found: " + tn);
            return type;
        }

        Object Make(string entry, Type type)
        {
            var declared = DeclaredType(entry);
            if (type == null) type = typeof(Object);
            if (declared != null && !type.IsAssignableFrom(declared)) return null;
            var key = entry + "|" + (declared ?? (type.IsAssignableFrom(typeof(TextAsset)) ? typeof(TextAsset) : type)).FullName;
            Object o;
            WeakReference<Object> w;
            if (m_Cache.TryGetValue(key, out w) && w.TryGetTarget(out o) && o != null) return o;
            o = AssetJson.Using(this, () => Resources.MakeAsset(Path.GetFileNameWithoutExtension(entry), m_Entries[entry], type, declared));
            if (o != null) m_Cache[key] = new WeakReference<Object>(o);
            return o;
        }
        public string[] GetAllScenePaths() { return m_Scenes.ToArray(); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            ThrowIfDestroyed();
            if (name == null) throw new NullReferenceException("The input asset name cannot be null.");
            if (name.Length == 0) throw new ArgumentException("The input asset name cannot be empty.");
            var e = Resolve(name);
            return e == null ? null : Make(e, type);
        }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            // The load runs synchronously inside the request, when it completes or allAssets is
            // first read, rather than in the background as in Unity.
            return Request(() => { var o = LoadAsset(name, type); return o == null ? new Object[0] : new[] { o }; });
        }
        /// <summary>
        /// Returns only the main asset and never its sub-assets, unlike Unity, which also returns
        /// the sub-assets stored with it, such as the sprites of a texture.
        /// </summary>
        public Object[] LoadAssetWithSubAssets(string name, Type type) { var o = LoadAsset(name, type); return o == null ? new Object[0] : new[] { o }; }
        public AssetBundleRequest LoadAssetWithSubAssetsAsync(string name) { return LoadAssetWithSubAssetsAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetWithSubAssetsAsync(string name, Type type) { return Request(() => LoadAssetWithSubAssets(name, type)); }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return Array.ConvertAll(LoadAllAssets(typeof(T)), x => (T)x); }
        public Object[] LoadAllAssets(Type type)
        {
            ThrowIfDestroyed();
            var l = new List<Object>();
            foreach (var a in m_Assets)
            {
                var declared = DeclaredType(a) ?? typeof(TextAsset);
                if (!type.IsAssignableFrom(declared)) continue;
                var o = Make(a, declared);
                if (o != null) l.Add(o);
            }
            return l.ToArray();
        }

        AssetBundleRequest Request(Func<Object[]> load)
        {
            ThrowIfDestroyed();
            var r = new AssetBundleRequest { m_Load = load };
            r.Begin();
            return r;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_Destroyed) return;
            s_Loaded.Remove(this);
            Object o;
            if (unloadAllLoadedObjects) foreach (var w in m_Cache.Values) if (w.TryGetTarget(out o) && o != null) DestroyImmediate(o, true);
            m_Cache.Clear();
            MarkDestroyed();
        }

        internal override void DestroyNow() { Unload(false); }
    }

    // JSON of an asset's serialized fields (the engine's rules: public or [SerializeField], not [NonSerialized]).
    internal static class AssetJson
    {
        [ThreadStatic] static AssetBundle s_Bundle;

        internal static Object Using(AssetBundle bundle, Func<Object> f)
        {
            var old = s_Bundle;
            s_Bundle = bundle;
            try { return f(); } finally { s_Bundle = old; }
        }

        internal static void Populate(Object target, byte[] json)
        {
            try
            {
                using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                    Fill(target, doc.RootElement);
            }
            catch (JsonException e) { Debug.LogWarning("The data of '" + target.GetType().Name + "' is not JSON of its fields: " + e.Message); }
        }

        static void Fill(object target, JsonElement e)
        {
            if (e.ValueKind != JsonValueKind.Object) return;
            for (var t = target.GetType(); t != null && t != typeof(Object) && t != typeof(object) && t != typeof(ScriptableObject); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    JsonElement v;
                    if (!ObjectCloner.IsSerialized(f) || !e.TryGetProperty(f.Name, out v)) continue;
                    f.SetValue(target, Convert(v, f.FieldType));
                }
        }

        static object Convert(JsonElement e, Type t)
        {
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString(), true) : Enum.ToObject(t, e.GetInt64());
            if (t == typeof(bool)) return e.GetBoolean();
            if (t.IsPrimitive)
            {
                var raw = e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
                if (t == typeof(float) || t == typeof(double)) return System.Convert.ChangeType(double.Parse(raw, System.Globalization.CultureInfo.InvariantCulture), t);
                return System.Convert.ChangeType(decimal.Parse(raw, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture), t);
            }
            if (t.IsArray)
            {
                var et = t.GetElementType();
                var a = Array.CreateInstance(et, e.GetArrayLength());
                int i = 0;
                foreach (var x in e.EnumerateArray()) a.SetValue(Convert(x, et), i++);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.GetGenericArguments()[0];
                var l = (System.Collections.IList)Activator.CreateInstance(t);
                foreach (var x in e.EnumerateArray()) l.Add(Convert(x, et));
                return l;
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                if (e.ValueKind != JsonValueKind.String) return null;
                // Object fields hold an asset name here, loaded from the bundle being read or else
                // from Resources; the engine stores such references by file and object
                // identifiers.
                return s_Bundle != null ? s_Bundle.LoadAsset(e.GetString(), t) : Resources.Load(e.GetString(), t);
            }
            if (e.ValueKind == JsonValueKind.String)
            {
                var parse = t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
                if (parse != null) return parse.Invoke(null, new object[] { e.GetString() });
            }
            object o = t.IsValueType ? Activator.CreateInstance(t) : Activator.CreateInstance(t, true);
            Fill(o, e);
            return o;
        }
    }
}
