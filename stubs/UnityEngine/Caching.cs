// Stand-in for the engine's asset bundle cache (UnityEngine.Caching): bundles fetched with a version hash, kept by file name and hash under persistentDataPath/UnityCache.
using System;
using System.IO;

namespace UnityEngine
{
    internal static class Caching
    {
        static string PathOf(string url, Hash128 hash)
        {
            var name = url;
            int q = name.IndexOf('?');
            if (q >= 0) name = name.Substring(0, q);
            name = Uri.UnescapeDataString(name.Substring(name.LastIndexOfAny(new[] { '/', '\\' }) + 1));
            return Path.Combine(Application.persistentDataPath, "UnityCache", name, hash.ToString());
        }

        internal static byte[] Load(string url, Hash128 hash)
        {
            var p = PathOf(url, hash);
            return File.Exists(p) ? File.ReadAllBytes(p) : null;
        }

        internal static void Store(string url, Hash128 hash, byte[] data)
        {
            var p = PathOf(url, hash);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllBytes(p, data);
        }
    }
}
