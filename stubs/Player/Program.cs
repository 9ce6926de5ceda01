// Stand-in for the engine player (the host): builds the first scene's Launcher object and runs the frame loop.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using LauncherManager;
using LauncherManager.Helpers;
using Debug = UnityEngine.Debug;

namespace Player
{
    public static class Program
    {
        const string EntryClass = "GameWorld.GameApp";
        const string DefaultLoader = "CoreFoundation.Assets.AssetDefaultLoader";
        const string BundleLoader = "CoreFoundation.Assets.Bundle.BundleLoader";
        // Nothing in the game quits by itself: the host closes it after this many frames (5 s), unless told otherwise.
        const int DefaultFrames = 300;

        public static int Main(string[] args)
        {
            string data = null;
            string loader = DefaultLoader;
            int frames = DefaultFrames;
            // Application arguments of the platform setting, e.g. BGDownLoadURL (the background download's address).
            var argsKey = new List<string>();
            var argsVal = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string next = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--data": data = next; i++; break;
                    case "--frames": frames = int.Parse(next); i++; break;
                    case "--loader": loader = next == "bundle" ? BundleLoader : next == "default" ? DefaultLoader : next; i++; break;
                    case "--arg" when next != null && next.Contains("="):
                        argsKey.Add(next.Substring(0, next.IndexOf('=')));
                        argsVal.Add(next.Substring(next.IndexOf('=') + 1));
                        i++;
                        break;
                    default:
                        Console.WriteLine("usage: Player [--data <Assets folder>] [--frames N (0: until the game quits)] [--loader default|bundle|<class>] [--arg key=value]...");
                        return 2;
                }
            }

            data = data ?? FindAssets();
            if (data == null || !Directory.Exists(data))
            {
                Console.Error.WriteLine("Assets folder not found: " + data);
                return 2;
            }
            Application.dataPath = data;
            Debug.Log("Player: data " + Application.dataPath + ", loader " + loader);
            if (ReflectHelper.GetType(EntryClass) == null)
            {
                Debug.LogError("Player: entry class not found: " + EntryClass);
                return 1;
            }

            // The first scene: an inactive "Launcher" object whose serialized fields the scene sets, with its camera.
            var go = new GameObject("Launcher");
            go.SetActive(false);
            var launcher = go.AddComponent<Launcher>();
            var setting = new PlatformSetting();
            ReflectHelper.SetValueByPath(setting, "loaderClass", loader);
            ReflectHelper.SetValueByPath(setting, "argsKey", argsKey);
            ReflectHelper.SetValueByPath(setting, "argsVal", argsVal);
            ReflectHelper.SetValueByPath(launcher, "entryClass", EntryClass);
            ReflectHelper.SetValueByPath(launcher, "defaultSetting", setting);
            ReflectHelper.SetValueByPath(launcher, "failedEvent", new UnityEngine.Events.UnityEvent());
            // Its "Main Camera" child, the 2D game's orthographic camera, which SceneManager takes as MainCamera.
            var cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.transform.SetParent(go.transform);
            cam.transform.localPosition = new Vector3(0f, 0f, -10f);
            cam.AddComponent<Camera>().orthographic = true;
            go.SetActive(true);

            var clock = Stopwatch.StartNew();
            int n = 0;
            while (!PlayerLoop.Quitted && (frames <= 0 || n < frames))
            {
                PlayerLoop.Frame();
                n++;
                int wait = (int)(n * Time.FrameStep * 1000f - clock.ElapsedMilliseconds);
                if (wait > 0) Thread.Sleep(wait);
            }
            bool quitted = PlayerLoop.Quitted;
            // Closing the player window: the engine quits the application (OnApplicationQuit).
            if (!quitted) Application.Quit();
            Debug.Log("Player: stopped after " + n + " frames" + (quitted ? " (the game quit)" : " (closed by the host)"));
            return 0;
        }

        // The repo's Assets folder: looked for upward from the working folder, then from the program's folder.
        static string FindAssets()
        {
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, "Game.csproj")) && Directory.Exists(Path.Combine(dir.FullName, "Assets")))
                        return Path.Combine(dir.FullName, "Assets");
                }
            }
            return null;
        }
    }
}
