// Test helper: writes an asset bundle in the engine stand-in's format (a zip, one entry per asset path;
// "<path>.type" names an asset's type, a ScriptableObject's entry is JSON of its serialized fields; ".unity" entries are scenes).
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Text.Json;
using CoreFoundation.Assets.Bundle;
using LauncherManager.Assets.Bundle;
using LauncherManager.Helpers;

namespace Game.Tests
{
    public static class BundleBuilder
    {
        // Entries: path -> string or byte[] content, e.g. ("assets/db.asset", "{...}"), ("assets/db.asset.type", typeof(Db).FullName);
        // returns the bundle bytes (also written to the file when given).
        public static byte[] Build(string file, params (string path, object content)[] entries)
        {
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                foreach (var e in entries)
                    using (var s = zip.CreateEntry(e.path).Open())
                    {
                        var b = e.content as byte[] ?? Encoding.UTF8.GetBytes((string)e.content ?? "");
                        s.Write(b, 0, b.Length);
                    }
            var bytes = ms.ToArray();
            if (file != null) { Directory.CreateDirectory(Path.GetDirectoryName(file)); File.WriteAllBytes(file, bytes); }
            return bytes;
        }

        // The CRC the stand-in checks (CRC-32 of the bundle bytes).
        public static uint Crc(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        // The bundle bytes XOR-ed with the key BundleLoader holds, as its encrypted load method reads them.
        public static byte[] Encrypt(byte[] data)
        {
            var key = (byte)typeof(BundleLoader).GetField("EncryptKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return Array.ConvertAll(data, b => (byte)(b ^ key));
        }

        // database.bundle: a BundleDatabase (asset "database") of the given Info/Asset entries; asset paths are under "Assets/Game/".
        public static byte[] Database(string file, object[] bundles, object[] assets, int[] basics = null, int[] preloads = null, params string[] processors)
        {
            var json = JsonSerializer.Serialize(new
            {
                packagePaths = new[] { "Assets/Game" }, processors, basics = basics ?? new int[0], preloads = preloads ?? new int[0],
                bundleInfos = bundles, assetInfos = assets
            });
            return Build(file, ("database.asset", json), ("database.asset.type", typeof(BundleDatabase).FullName));
        }

        public static object Info(string name, BundleLoadMethod method, string[] assets, uint crc = 0, string version = "", int processor = -1, bool persistent = false)
        {
            return new { name, originalNameHash = Id("orig/" + name), version, persistent, crc, processor, loadMethod = (int)method, assetIds = Array.ConvertAll(assets, Id) };
        }

        public static object Asset(string path, params string[] dependencies)
        {
            return new { assetPath = path, assetPathInBundle = "", dependencies = Array.ConvertAll(dependencies, Id) };
        }

        public static int Id(string path) { return IOHelper.PathHashCode(path); }

        // A real assembly image holding one public type "<name>.Marker".
        public static byte[] AssemblyImage(string name)
        {
            var asm = new PersistedAssemblyBuilder(new AssemblyName(name), typeof(object).Assembly);
            asm.DefineDynamicModule(name).DefineType(name + ".Marker", TypeAttributes.Public | TypeAttributes.Class).CreateType();
            var ms = new MemoryStream();
            asm.Save(ms);
            return ms.ToArray();
        }
    }
}
