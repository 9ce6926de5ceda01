// Stand-in for the engine's PlayerPrefs (UnityEngine): key/value pairs kept in a file under persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values;
        static string s_File;

        /// <summary>
        /// Keys are kept in a JSON file under persistentDataPath in this stub, whereas Unity keeps
        /// PlayerPrefs in the registry on Windows and in a plist on macOS.
        /// </summary>
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                var file = FilePath;
                if (s_Values != null && s_File == file) return s_Values;
                s_File = file;
                s_Values = new Dictionary<string, object>();
                if (File.Exists(file))
                {
                    using (var doc = JsonDocument.Parse(File.ReadAllText(file)))
                        foreach (var p in doc.RootElement.EnumerateObject())
                        {
                            var v = p.Value;
                            var kind = v.GetProperty("t").GetString();
                            if (kind == "i") s_Values[p.Name] = v.GetProperty("v").GetInt32();
                            else if (kind == "f") s_Values[p.Name] = v.GetProperty("v").GetSingle();
                            else s_Values[p.Name] = v.GetProperty("v").GetString();
                        }
                }
                return s_Values;
            }
        }

        static void Set(string key, object value) { Values[key] = value; }
        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            var values = Values;
            using (var ms = new MemoryStream())
            {
                using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
                {
                    w.WriteStartObject();
                    foreach (var kv in values)
                    {
                        w.WriteStartObject(kv.Key);
                        if (kv.Value is int) { w.WriteString("t", "i"); w.WriteNumber("v", (int)kv.Value); }
                        else if (kv.Value is float) { w.WriteString("t", "f"); w.WriteNumber("v", (float)kv.Value); }
                        else { w.WriteString("t", "s"); w.WriteString("v", (string)kv.Value); }
                        w.WriteEndObject();
                    }
                    w.WriteEndObject();
                }
                Directory.CreateDirectory(Path.GetDirectoryName(s_File));
                File.WriteAllBytes(s_File, ms.ToArray());
            }
        }

        internal static void Flush() { if (s_Values != null) Save(); }
        internal static void Forget() { s_Values = null; s_File = null; }
    }
}
