// Test helper: writes an asset bundle in the engine stand-in's format (a zip, one entry per asset path;
// "<path>.type" names an asset's type, a ScriptableObject's entry is JSON of its serialized fields; ".unity" entries are scenes).
using System.IO;
using System.IO.Compression;
using System.Text;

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
    }
}
