using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using CoreFoundation;
using CoreFoundation.Assets;
using CoreFoundation.Assets.Bundle;
using DG.Tweening;
using ExtraFoundation.Components;
using LauncherManager.Assets.Bundle;
using LauncherManager.Helpers;
using LauncherManager.LLog;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Starts the game as the Player does (Launcher -> GameApp) on a data folder whose Main.lua records each call.
    static class StartKit
    {
        public static readonly string DataPath = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../Data/Start/Assets"));

        // The setting is the default one, or when overridden the entry of this platform (the default then stays unused).
        public static App Boot(LauncherManager.PlatformSetting setting, string data, Action write = null)
        {
            End();
            Engine.Reset(data);
            if (write != null) write();
            if (setting.Overridden) Kit.Launcher("GameWorld.GameApp", Kit.Setting("default", false), Application.platform, setting);
            else Kit.Launcher("GameWorld.GameApp", setting);
            // The launcher prepares over its first two frames, then adds the entry.
            Engine.Frames(2);
            return App.Instance;
        }

        // Bundle files load on other threads over frames: a short wait per frame.
        public static void Frames(int max)
        {
            for (int i = 0; i < max && !App.IsInitialized; i++) { Engine.Frames(1); Thread.Sleep(1); }
        }

        public static string Calls { get { return PlayerPrefs.GetString("start"); } }

        public static void Touch(TouchPhase phase, Vector2 pos)
        {
            Input.SetTouches(new Touch { fingerId = 0, phase = phase, position = pos });
            Engine.Frames(1);
        }

        // Clears what the game leaves in statics: app, Lua VM, input, settings it applied.
        public static void End()
        {
            AppKit.End();
            LuaInterface.Lua.Shutdown();
            GameWorld.IOManager.InputHandler.Shutdown();
            DOTween.Clear(true);
            Log.LogLevel = 3;
            AssetManager.LoadConcurrency = -1;
            Shader.globalMaximumLOD = int.MaxValue;
        }
    }

    // A setup the setting names, as the first scene would: records its calls and sets an application argument.
    public class RecordingSetup : LauncherManager.IAppSetup
    {
        public static readonly System.Collections.Generic.List<string> Calls = new System.Collections.Generic.List<string>();
        public void init() { Calls.Add("init"); }
        public IEnumerator Prepare() { Calls.Add("Prepare"); LauncherManager.Launcher.SetAppArg("mode", "setup"); yield return null; }
        public IEnumerator Initialize() { Calls.Add("Initialize"); yield return null; }
        public void OnInitialized() { Calls.Add("OnInitialized:" + StartKit.Calls); }
        public void OnShutdown() { Calls.Add("OnShutdown"); }
    }

    public class StartTests
    {
        [Fact]
        public void Start_RunsTheSettingsAppSetupsAroundThePreparation()
        {
            try
            {
                RecordingSetup.Calls.Clear();
                var setting = Kit.Setting("default", false, typeof(AssetDefaultLoader).FullName);
                var mapper = new LauncherManager.ObjectMapper();
                Kit.Set(mapper, "className", typeof(RecordingSetup).FullName);
                Kit.Set(setting, "appSetupList", new System.Collections.Generic.List<LauncherManager.ObjectMapper> { mapper });
                StartKit.Boot(setting, StartKit.DataPath);
                StartKit.Frames(30);
                // All four run before the game's Main; the argument set in Prepare is the setting's.
                Assert.Equal("init Prepare Initialize OnInitialized:", string.Join(" ", RecordingSetup.Calls));
                Assert.Equal("Main", StartKit.Calls);
                Assert.Equal("setup", LauncherManager.Launcher.Platform.GetAppArg("mode"));
                using (var log = new LogCapture())
                {
                    LauncherManager.Launcher.SetAppArg("mode", "late");
                    Assert.True(log.Has("Set the application argument can only be used in IAppSetup.Prepare"));
                }
                Assert.Equal("setup", LauncherManager.Launcher.Platform.GetAppArg("mode"));
                Application.Quit();
                Assert.Equal("OnShutdown", RecordingSetup.Calls[RecordingSetup.Calls.Count - 1]);
            }
            finally { StartKit.End(); }
        }

        [Fact]
        public void Start_RunsMainUpdatesTouchPauseAndShutdown()
        {
            var steps = new System.Collections.Generic.List<string>();
            Action<string> onStep = steps.Add;
            LauncherManager.Launcher.LauncherStepEvent += onStep;
            try
            {
                // This platform's overridden setting is the one applied.
                var setting = Kit.Setting("linux", true, typeof(AssetDefaultLoader).FullName);
                Kit.Set(setting, "debugLevel", LauncherManager.LogType.Warning);
                Kit.Set(setting, "loadConcurrency", 10);
                Kit.Set(setting, "globalMaximumLOD", 200);
                var app = StartKit.Boot(setting, StartKit.DataPath);
                StartKit.Frames(30);
                // GameApp wakes as App (App.Instance), applies the platform setting, runs Main then OnUpdate each frame.
                Assert.True(App.IsInitialized);
                Assert.Equal("GameWorld.GameApp", app.GetType().FullName);
                Assert.Equal((int)LauncherManager.LogType.Warning, Log.LogLevel);
                Assert.Equal(10, AssetManager.LoadConcurrency);
                Assert.Equal(200, Shader.globalMaximumLOD);
                Assert.Equal("Main", StartKit.Calls);
                Assert.Equal("GameApp : PreparingAsyncImpl", steps[0]);
                Assert.Equal("GameApp : PreparingAsyncImpl end", steps[steps.Count - 1]);
                int updates = PlayerPrefs.GetInt("updates");
                Engine.Frames(5);
                Assert.Equal(updates + 5, PlayerPrefs.GetInt("updates"));

                // A touch: InputManager -> InputHandler -> Lua, with the world position through the main camera.
                StartKit.Touch(TouchPhase.Began, new Vector2(540f, 960f));
                StartKit.Touch(TouchPhase.Ended, new Vector2(540f, 960f));
                PlayerLoop.SendPause(true);
                Application.Quit();
                Assert.Equal("Main down:540,960>1.40625,2.5 up pause:true shutdown", StartKit.Calls);
                Assert.Null(LuaInterface.Lua.lua);
            }
            finally
            {
                LauncherManager.Launcher.LauncherStepEvent -= onStep;
                StartKit.End();
            }
        }

        [Fact]
        public void Start_ResetEnvTearsDown()
        {
            try
            {
                var app = StartKit.Boot(Kit.Setting("default", false, typeof(AssetDefaultLoader).FullName), StartKit.DataPath);
                // Before initialization it does nothing.
                Assert.False(App.IsInitialized);
                app.ResetEnv();
                StartKit.Frames(30);
                Assert.True(App.IsInitialized);
                StartKit.Touch(TouchPhase.Began, new Vector2(540f, 960f));
                Assert.Equal("Main down:540,960>1.40625,2.5", StartKit.Calls);

                Vector3 x = Vector3.zero;
                DOTween.To(() => x, v => x = v, Vector3.one, 1f);
                app.ResetEnv();
                // Scene (Lua OnShutdown), tweens and Lua go down; the app is no longer initialized and stops updating.
                Assert.Equal("Main down:540,960>1.40625,2.5 shutdown", StartKit.Calls);
                Assert.Null(LuaInterface.Lua.lua);
                Assert.False(App.IsInitialized);
                int updates = PlayerPrefs.GetInt("updates");
                Engine.Frames(3);
                Assert.Equal(updates, PlayerPrefs.GetInt("updates"));
                Assert.Equal(Vector3.zero, x);
                // Quitting afterwards does not shut it down twice.
                Application.Quit();
                Assert.Equal("Main down:540,960>1.40625,2.5 shutdown", StartKit.Calls);

                // A new start takes touches into its own Lua state.
                StartKit.Boot(Kit.Setting("default", false, typeof(AssetDefaultLoader).FullName), StartKit.DataPath);
                StartKit.Frames(30);
                StartKit.Touch(TouchPhase.Began, new Vector2(540f, 960f));
                Assert.Equal("Main down:540,960>1.40625,2.5", StartKit.Calls);
            }
            finally { StartKit.End(); }
        }

        [Fact]
        public void Start_WithBundleLoader_ReadsLuaFromBundles()
        {
            try
            {
                // No Resources: the scripts are in a bundle the database lists under LuaScripts/.
                var names = new[] { "LuaScripts/Main.lua", "LuaScripts/Record.lua" };
                StartKit.Boot(Kit.Setting("default", false, typeof(BundleLoader).FullName), null, () =>
                {
                    BundleBuilder.Build(IOHelper.BuiltinPath("lua.bundle"), Array.ConvertAll(names,
                        n => ("Assets/Game/" + n, (object)File.ReadAllText(Path.Combine(StartKit.DataPath, "Resources", n)))));
                    BundleBuilder.Database(IOHelper.BuiltinPath("database.bundle"),
                        new[] { BundleBuilder.Info("lua", BundleLoadMethod.LoadFromFileAsync, names) }, Array.ConvertAll(names, n => BundleBuilder.Asset(n)));
                    File.WriteAllText(IOHelper.BuiltinPath("version.txt"), "1.0.0");
                });
                StartKit.Frames(200);
                Assert.True(App.IsInitialized);
                Assert.IsType<BundleLoader>(AssetManager.Loader);
                Assert.Equal("Main", StartKit.Calls);
                Application.Quit();
                Assert.Equal("Main shutdown", StartKit.Calls);
            }
            finally { StartKit.End(); }
        }

        [Fact]
        public void PerformanceStatistics_CountsOverFramesAndDraws()
        {
            StartKit.End();
            try
            {
                var stats = new GameObject("Stats").AddComponent<PerformanceStatistics>();
                // Refreshed every 0.5 s: 30 frames over a float 0.5 s are 59.99.. FPS, truncated; drawn by OnGUI.
                Engine.Frames(29);
                Assert.Empty(GUI.drawnTexts);
                Engine.Frames(2);
                Assert.Equal("FPS: 59 [16.67 MS]\nAVG: 59 [16.95 MS]", GUI.drawnTexts[0]);
                Assert.Matches(@"^MONO: \d+\.\d\d MB\nALLOC: \d+\.\d\d MB\nTOTAL: \d+\.\d\d MB$", GUI.drawnTexts[1]);

                // The interval waits on scaled time, the rate is taken over unscaled time: still 60 at half speed.
                Time.timeScale = 0.5f;
                Engine.Frames(120);
                Assert.StartsWith("FPS: 60 [16.67 MS]", GUI.drawnTexts[0]);

                // AVG: a window of averageSamples refreshes (ring buffer), or a running mean when it is 0.
                var update = typeof(PerformanceStatistics).GetMethod("UpdateFPS", BindingFlags.NonPublic | BindingFlags.Instance);
                string Avg(float fps)
                {
                    var sb = new StringBuilder();
                    update.Invoke(stats, new object[] { sb, false, fps, true });
                    return sb.ToString();
                }
                var other = new GameObject("Other");
                other.SetActive(false);
                stats = other.AddComponent<PerformanceStatistics>();
                Kit.Set(stats, "averageSamples", 2);
                Avg(30f); Avg(60f);
                Assert.Equal("FPS: 90\nAVG: 75", Avg(90f));
                Kit.Set(stats, "averageSamples", 0);
                stats.ResetAverage();
                Avg(30f); Avg(60f);
                Assert.Equal("FPS: 90\nAVG: 60", Avg(90f));
            }
            finally { Engine.Reset(); }
        }
    }
}
