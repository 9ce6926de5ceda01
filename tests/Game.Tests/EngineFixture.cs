// Test helper: resets the engine stand-in (objects, scenes, time, paths, input) and runs frames.
using System;
using System.IO;
using UnityEngine;

namespace Game.Tests
{
    public static class Engine
    {
        // One root per test run, so the engine paths never change (the project caches them on first use, e.g. IOHelper).
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

        // Empties <Root>/Assets (Application.dataPath) and the persistent folder; a given data folder (ending with
        // "Assets") is copied into the fresh Assets.
        public static void Reset(string dataPath = null)
        {
            PlayerLoop.Reset();
            var assets = Fresh(Path.Combine(Root, "Assets"));
            if (dataPath != null) Copy(dataPath, assets);
            Application.dataPath = assets;
            Application.streamingAssetsPath = Path.Combine(assets, "StreamingAssets");
            Application.persistentDataPath = Fresh(Path.Combine(Root, "Persistent"));
            Application.temporaryCachePath = Path.Combine(Root, "Temp");
            Input.Reset();
        }

        static string Fresh(string dir)
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void Copy(string from, string to)
        {
            foreach (var d in Directory.GetDirectories(from, "*", SearchOption.AllDirectories)) Directory.CreateDirectory(d.Replace(from, to));
            foreach (var f in Directory.GetFiles(from, "*", SearchOption.AllDirectories)) File.Copy(f, f.Replace(from, to), true);
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++) PlayerLoop.Frame();
        }
    }
}
