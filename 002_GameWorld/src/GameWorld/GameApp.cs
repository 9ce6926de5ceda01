/*
 * Starts the game and runs it frame by frame. Awake creates the asset loader by reflection and
 * applies platform settings. Start then runs a coroutine chain: asset manager preparation and
 * initialization, the app's Prepare and Initialize (which set up the Lua VM and input), then the
 * Lua Main function and the game scene. Each frame the asset manager is ticked before the base
 * update, and OnUpdate ticks the scene after its base call. Lua source bytes come from
 * LoadLuaAsset, which reads loose files in the editor without a bundle loader and otherwise loads
 * text assets. Shutdown and ResetEnv tear these systems down again.
 */
using System.Collections;
using DG.Tweening;
using CoreFoundation;
using CoreFoundation.Assets;
using CoreFoundation.Assets.Bundle;
using GameWorld.IOManager;
using GameWorld.Luas.Configs;
using GameWorld.Luas.Customs;
using GameWorld.Scene;
using FairyGUI;
using LauncherManager;
using LauncherManager.Helpers;
using LauncherManager.LLog;
using LuaInterface;
using LuaFileUtils = LuaInterface.LuaFileUtils;
using Profiler = CoreFoundation.Profiler;
using UnityEngine;

namespace GameWorld
{
    internal class GameApp : App
    {
        /// <summary>
        /// Assigned only in InitLuaVM, so the bundle branch of LoadLuaAsset relies on InitLuaVM
        /// having run first.
        /// </summary>
        string LuaScriptsNamePath;

        protected void Awake()
        {
            base.Awake();
            // Overwritten right after by InitPlatformSetting and UpdatePlatformSetting with the
            // platform DebugLevel.
            Log.LogLevel = (int)LauncherManager.LogType.Info;
            Application.targetFrameRate = 30;
            // Start checks AssetManager.Loader, so the loader must be set here, before Start runs.
            InitAssetManager();
            // Cleared first; InitPlatformSetting puts back the platform's UI default texture when
            // one is given.
            Canvas.GetDefaultCanvasMaterial().mainTexture = null;
            InitPlatformSetting();
            // Replaces the concurrency of 30 from InitAssetManager: a platform LoadConcurrency of
            // 8 gives 8, while 0 or a negative value gives int.MaxValue.
            UpdatePlatformSetting();
        }
        private void Start()
        {
            // Startup stops here when no loader was set, for example when the reflected object is
            // not an AssetLoader and the cast yields null.
            if (AssetManager.Loader == null)
            {
                return;
            }
            Launcher.StartCoroutineE(PreparingAsyncWrapper);
        }

        private void Update()
        {
            Profiler.BeginSample("AssetManager.Update");
            AssetManager.Update();
            Profiler.EndSample();
            base.Update();
        }

        private void OnApplicationPause(bool paused)
        {
            GameScene.OnApplicationPause(paused);
            base.Pause(paused);
        }

        private void OnApplicationQuit()
        {
            Shutdown();
        }

        /// <summary>
        /// Every value from the chain is passed on; an exception state only logs a warning and does
        /// not end the sequence.
        /// </summary>
        private IEnumerator PreparingAsyncWrapper()
        {
            IEnumerator iter = PreparingAsyncImpl();
            while (iter.MoveNext())
            {
                if (iter.Current.Is(CoroutineState.Exception))
                {
                    Log.Warning("PreparingAsyncWrapper失败");
                }
                yield return iter.Current;
            }
        }

        /// <summary>
        /// Runs four stages in order. In each of the first three, a Break value ends that stage's
        /// loop without being yielded, and the next stage starts. The last stage has no Break
        /// check.
        /// </summary>
        private IEnumerator PreparingAsyncImpl()
        {
            Launcher.LauncherStep("GameApp : PreparingAsyncImpl");
            IEnumerator iter;
            {
                iter = AssetManager.Prepare();
                while (iter.MoveNext())
                {
                    if (iter.Current.Is(CoroutineState.Break))
                    {
                        break;
                    }
                    yield return iter.Current;
                }
                
                TimeProfiler.Begin("IAppSetup:Prepare");
                TimeProfiler.Begin("AssetManager.Initialize");
                iter = AssetManager.Initialize();
                while (iter.MoveNext())
                {
                    if (iter.Current.Is(CoroutineState.Break))
                    {
                        break;
                    }
                    yield return iter.Current;
                }
                TimeProfiler.End("AssetManager.Initialize");

                TimeProfiler.Begin("app.Prepare");
                iter = Prepare();
                while (iter.MoveNext())
                {
                    if (iter.Current.Is(CoroutineState.Break))
                    {
                        break;
                    }
                    yield return iter.Current;
                }
                TimeProfiler.End("app.Prepare");
                iter = InitializeAsyncImpl();
                while (iter.MoveNext())
                {
                    yield return iter.Current;
                }
            }
            Launcher.LauncherStep("GameApp : PreparingAsyncImpl end");
        }

        /// <summary>
        /// Once Initialize finishes or yields Break, CallGameInitialized is called, so it runs only
        /// after the whole app initialization.
        /// </summary>
        private IEnumerator InitializeAsyncImpl()
        {
            Launcher.LauncherStep("GameApp : InitializeAsyncImpl");
            TimeProfiler.Begin("app.Initialize");
            var iter = Initialize();
            while (iter.MoveNext())
            {
                if (iter.Current.Is(CoroutineState.Break))
                {
                    break;
                }
                yield return iter.Current;
            }
            TimeProfiler.End("app.Initialize");
            CallGameInitialized();
            Launcher.LauncherStep("GameApp : InitializeAsyncImpl end");
        }

        /// <summary>
        /// The base initialization is drained fully before the Lua VM and the input handler are set
        /// up; the final true is yielded after both.
        /// </summary>
        protected override IEnumerator OnInitializing()
        {
            Launcher.LauncherStep("GameApp : OnInitializing");
            var iter = base.OnInitializing();
            while (iter.MoveNext())
            {
                yield return iter.Current;
            }
            TimeProfiler.Begin("GameApp.MakeTPSCameraController");
            TimeProfiler.End("GameApp.MakeTPSCameraController");

            TimeProfiler.Begin("InitLuaVM");
            InitLuaVM();
            TimeProfiler.End("InitLuaVM");
            TimeProfiler.Begin("GameApp.OnInitializing Other");
            InputHandler.Initialize();
            Launcher.LauncherStep("GameApp : OnInitializing end");
            yield return true;
        }
        
        protected override void OnInitialized()
        {
            Launcher.LauncherStep("GameApp : OnInitialized");
            // Needs the VM from InitLuaVM. The global Main function is fetched, called once, and
            // its handle disposed. The scene is initialized only after Main has run.
            LuaInterface.Lua.Load("Main");
            LuaFunction main = LuaInterface.Lua.lua.GetFunction("Main", true);
            main.Call();
            main.Dispose();
            main = null;
            GameScene.Init();
            Launcher.LauncherStep("GameApp : OnInitialized end");
        }

        void InitPlatformSetting()
        {
            var s = Launcher.Platform;
            // InitLuaVM briefly lowers this to Normal and restores High when it ends.
            Application.backgroundLoadingPriority = ThreadPriority.High;
            Log.LogLevel = (int)s.DebugLevel;
            Shader.globalMaximumLOD = s.GlobalMaximumLOD;
            if (s.UIDefaulteTexture != null)
            {
                Canvas.GetDefaultCanvasMaterial().mainTexture = s.UIDefaulteTexture;
            }
        }

        void UpdatePlatformSetting()
        {
            var s = Launcher.Platform;
            Log.LogLevel = (int)s.DebugLevel;
            AssetManager.LoadConcurrency = int.MaxValue;
            if (s.LoadConcurrency > 0)
            {
                AssetManager.LoadConcurrency = s.LoadConcurrency;
            }
        }

        void InitAssetManager()
        {
            // The loader class is named by the platform settings.
            var type = ReflectHelper.GetType(Launcher.Platform.LoaderClass);
            var loader = ReflectHelper.Create(type) as AssetLoader;
            AssetManager.SetLoader(loader);
            AssetManager.LoadConcurrency = 30;
            // The background download opens only when the platform setting gives its address.
            string url = Launcher.Platform.GetAppArg("BGDownLoadURL");
            if (!string.IsNullOrEmpty(url))
            {
                BundleBGDownLoad.OpenBGDownLoadBunlde(url, true);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            Profiler.BeginSample("GameScene.Update");
            GameScene.Update();
            Profiler.EndSample();
        }

        protected override void OnShutdown()
        {
            GameScene.Shutdown();
            LuaInterface.Lua.Shutdown();
            base.OnShutdown();
        }

        public override void ResetEnv()
        {
            // Does nothing before initialization. After the base reset, it shuts down the scene,
            // clears all tweens, shuts down Lua, restarts the asset manager and shuts down input,
            // in that order.
            if (!App.IsInitialized)
            {
                return;
            }
            base.ResetEnv();
            GameScene.Shutdown();
            DOTween.Clear(true);
            LuaInterface.Lua.Shutdown();
            AssetManager.ReStart();
            InputHandler.Shutdown();
        }

        void InitLuaVM()
        {
            // Kept at Normal only while the VM is built; the last line restores High.
            Application.backgroundLoadingPriority = ThreadPriority.Normal;
            LuaScriptsNamePath = "LuaScripts";
            LuaInterface.Lua.AddSearchPath(Application.dataPath + "/Libraries/" + LuaScriptsNamePath);
            // Lua delegate requests are routed to UnityDelegateFactory, which is initialized right
            // after this handler is installed.
            LuaInterface.Lua.CreateDelegateHandler = (type, function) =>
            {
                return UnityDelegateFactory.CreateDelegate(type, function);
            };
            UnityDelegateFactory.Init();
            LuaInterface.Lua.Prepare();
            string custom = LuaBinder.Bind();
            LuaSerialize.Init(LuaInterface.Lua.lua);
            LuaBitOp32.Init(LuaInterface.Lua.lua);
            // Installs LoadLuaAsset as the source of Lua script bytes before Lua.Initialize is
            // called.
            LuaInterface.Lua.FileReader = LoadLuaAsset;
            LuaInterface.Lua.Initialize();
            LuaUtility.Init(LuaInterface.Lua.lua);
            DOTweenHelp.Init(LuaInterface.Lua.lua);
            Application.backgroundLoadingPriority = ThreadPriority.High;
        }
        private byte[] LoadLuaAsset(string path)
        {
            var bundleLoader = AssetManager.Loader as BundleLoader;
            // In the editor without a bundle loader, the name is resolved through LuaFileUtils
            // search paths and read from disk. A missing or empty result gives null.
            if (Application.isEditor && bundleLoader == null)
            {
                path = LuaFileUtils.Instance.FindFile(path);
                if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
                {
                    return IOHelper.ReadAllBytes(path);
                }
                return null;
            }
            // The "LuaScripts/" prefix makes the path at least 11 characters, so the four index
            // checks below stay in range. "ui/Login" becomes "LuaScripts/ui/Login.lua"; "Main.lua"
            // only gets the prefix.
            path = LuaScriptsNamePath + "/" + path;
            int i = path.Length;
            if (path[i - 1] != 'a' || path[i - 2] != 'u' || path[i - 3] != 'l' || path[i - 4] != '.')
            {
                path = path + ".lua";
            }
            // When no text asset is found, an error is logged with the full path and null is
            // returned.
            TextAsset luaAsset = AssetManager.Load<TextAsset>(path);
            if (luaAsset == null)
            {
                Log.Error("Lua file was not found: " + path);
                return null;
            }
            return luaAsset.bytes;
        }
    }
}
