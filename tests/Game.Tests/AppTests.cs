/*
 * Starts an App subclass the way the Player does and checks its lifecycle. AppKit.Boot resets the
 * engine on the test data folder and lets the Launcher add TestApp. TestApp's Start installs the
 * asset loader named by the platform setting and runs Boot as a coroutine, which goes through the
 * asset manager's and the app's prepare and initialize steps in turn, then calls
 * CallGameInitialized. TestApp records each lifecycle hook in the static Order list and counts the
 * per-frame hooks, and the tests compare these with App's static events and flags. App keeps its
 * instance, flag and handlers in static state, so every test brackets its work with AppKit.End.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CoreFoundation;
using CoreFoundation.Assets;
using LauncherManager;
using LauncherManager.Helpers;
using UnityEngine;
using Xunit;
using CSceneManager = CoreFoundation.Managers.SceneManager;

namespace Game.Tests
{
    // The entry component the Launcher adds, started the way GameWorld.GameApp starts.
    public class TestApp : App
    {
        public static readonly List<string> Order = new List<string>();
        public static bool YieldTrueInInitializing;
        public int Updates, LateUpdates, FixedUpdates;
        public string[] SamplesInUpdate;

        /// <summary>
        /// Kit.Setting in AppKit.Boot names AssetDefaultLoader as the loader class, so this line
        /// resolves and installs that type before any boot step runs.
        /// </summary>
        void Start()
        {
            var type = ReflectHelper.GetType(Launcher.Platform.LoaderClass);
            AssetManager.SetLoader(ReflectHelper.Create(type) as AssetLoader);
            Launcher.StartCoroutineE(Boot);
        }

        /// <summary>
        /// Hides App.Update so that AssetManager.Update runs first in each frame, before the app's
        /// own update work.
        /// </summary>
        new void Update() { AssetManager.Update(); base.Update(); }
        void OnApplicationPause(bool paused) { Pause(paused); }
        void OnApplicationQuit() { Shutdown(); }

        /// <summary>
        /// Each step's yielded values are passed on to the coroutine runner. A value that
        /// Is(CoroutineState.Break) stops only that step, and the next step still starts.
        /// </summary>
        IEnumerator Boot()
        {
            foreach (var iter in new[] { AssetManager.Prepare(), AssetManager.Initialize(), Prepare(), Initialize() })
                while (iter.MoveNext())
                {
                    if (iter.Current.Is(CoroutineState.Break)) break;
                    yield return iter.Current;
                }
            CallGameInitialized();
        }

        protected override IEnumerator OnPreparing() { Order.Add("OnPreparing"); yield return null; }
        protected override IEnumerator OnInitializing()
        {
            Order.Add("OnInitializing");
            yield return null;
            // App_VetoesAndEarlyEnds sets this flag and expects the end marker below to be skipped
            // while the app still finishes initializing.
            if (YieldTrueInInitializing) yield return true;
            Order.Add("OnInitializing:end");
        }
        protected override void OnInitialized() { Order.Add("OnInitialized"); }
        protected override void OnUpdate() { Updates++; SamplesInUpdate = UnityEngine.Profiling.Profiler.openSamples.ToArray(); }
        protected override void OnLateUpdate() { LateUpdates++; }
        protected override void OnFixedUpdate() { FixedUpdates++; }
        protected override void OnPause(bool paused) { Order.Add("OnPause:" + paused); }
        protected override void OnShutdown() { Order.Add("OnShutdown"); }
    }

    public class DestroyProbe : MonoBehaviour
    {
        void OnWillDestroy() { TestApp.Order.Add("OnWillDestroy:" + name); }
        void OnDidDestroy() { TestApp.Order.Add("OnDidDestroy:" + name); }
    }

    // Starts the app as the Player does (Launcher -> entry class) on the test data folder.
    static class AppKit
    {
        /// <summary>
        /// Resolves to Data/Assets three folders above the test output directory, whatever the
        /// current working directory is.
        /// </summary>
        public static readonly string DataPath = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../Data/Assets"));

        /// <summary>
        /// With the default of 30, frames are stepped until App.IsInitialized turns true or 30 have
        /// passed. A vetoed startup therefore still returns after 30 frames, with the component as
        /// it stands.
        /// </summary>
        public static TestApp Boot(int frames = 30)
        {
            End();
            Engine.Reset(DataPath);
            TestApp.Order.Clear();
            var launcher = Kit.Launcher(typeof(TestApp).FullName, Kit.Setting("default", false, typeof(AssetDefaultLoader).FullName));
            for (int i = 0; i < frames && !App.IsInitialized; i++) Engine.Frames(1);
            return launcher.GetComponent<TestApp>();
        }

        // Clears the static state an app leaves (events, persist scene), then the engine.
        public static void End()
        {
            var app = App.Instance;
            // ReferenceEquals sees a live reference even when the object's overloaded == would
            // report it as null. The app is shut down only while its persist scene still exists,
            // and ReStartFinish first sets it back to initialized.
            if (!ReferenceEquals(app, null) && CSceneManager.PersistScene != null)
            {
                app.ReStartFinish();
                app.Shutdown();
            }
            AssetManager.SetLoader(null);
            // Tests switch to editor mode to exercise Quit, so it is turned off here for the next
            // test.
            Application.isEditor = false;
            Engine.Reset();
        }
    }

    public class AppTests
    {
        [Fact]
        public void App_LifecycleRunsOnFrames()
        {
            // Any app left by an earlier test is ended before the counters subscribe, so they
            // count only this test's boot.
            AppKit.End();
            int initialized = 0, updating = 0, lateUpdating = 0, paused = 0;
            App.Initialized += () => initialized++;
            App.Updating += () => updating++;
            App.LateUpdating += () => lateUpdating++;
            App.AppPaused += p => paused++;
            App.Shuttingdown += () => TestApp.Order.Add("Shuttingdown");
            try
            {
                var app = AppKit.Boot();
                Assert.True(App.IsInitialized);
                Assert.Same(app, App.Instance);
                Assert.Equal(new[] { "OnPreparing", "OnInitializing", "OnInitializing:end", "OnInitialized" }, TestApp.Order);
                Assert.Equal(1, initialized);
                // Hooks run only once initialized: from the next frame on, each frame.
                Assert.Equal(0, app.Updates);
                // LateUpdates is read as a base value because it may already have run during the
                // boot frames.
                int late = app.LateUpdates;
                Engine.Frames(6);
                Assert.Equal(6, app.Updates);
                Assert.Equal(6, updating);
                Assert.Equal(late + 6, app.LateUpdates);
                Assert.Equal(app.LateUpdates, lateUpdating);
                // Fixed updates follow the fixed timestep rather than the frame count, so only a
                // range is checked.
                Assert.InRange(app.FixedUpdates, 4, 7);

                // SendPause reaches TestApp.OnApplicationPause, which calls App.Pause, and that
                // runs OnPause and the AppPaused handlers.
                PlayerLoop.SendPause(true);
                Assert.Contains("OnPause:True", TestApp.Order);
                Assert.Equal(1, paused);

                new GameObject("Probe").AddComponent<DestroyProbe>();
                TestApp.Order.Clear();
                Application.Quit();
                // The expected order puts OnShutdown between the probe's two destroy messages and
                // the Shuttingdown event after all of them. Reordering the shutdown work breaks
                // this assert.
                Assert.Equal(new[] { "OnWillDestroy:Probe", "OnShutdown", "OnDidDestroy:Probe", "Shuttingdown" }, TestApp.Order);
                Assert.Null(CSceneManager.PersistScene);
            }
            finally { AppKit.End(); }
        }

        [Fact]
        public void App_VetoesAndEarlyEnds()
        {
            try
            {
                // A Preparing veto ends startup before initializing.
                Action<Whether> veto = null;
                // The handler removes itself before failing, so only the first Boot is vetoed and
                // later boots in this test run normally.
                veto = w => { App.Preparing -= veto; w.Failed(); };
                App.Preparing += veto;
                AppKit.Boot();
                Assert.False(App.IsInitialized);
                Assert.Equal(new[] { "OnPreparing" }, TestApp.Order);

                // An Initializing veto ends it after OnInitializing.
                veto = w => { App.Initializing -= veto; w.Failed(); };
                App.Initializing += veto;
                var app = AppKit.Boot();
                Assert.False(App.IsInitialized);
                Assert.Contains("OnInitializing:end", TestApp.Order);
                Assert.DoesNotContain("OnInitialized", TestApp.Order);
                // Its GameInitialized handler still waits, and fires once.
                app.CallGameInitialized();
                app.CallGameInitialized();
                Assert.True(App.IsInitialized);
                Assert.Single(TestApp.Order.FindAll(c => c == "OnInitialized"));

                // A true from OnInitializing ends only that step.
                TestApp.YieldTrueInInitializing = true;
                AppKit.Boot();
                TestApp.YieldTrueInInitializing = false;
                Assert.True(App.IsInitialized);
                Assert.DoesNotContain("OnInitializing:end", TestApp.Order);

                // In the editor a QuitGuard veto keeps the app running; without it Quit shuts down.
                Application.isEditor = true;
                App.QuitGuard += w => w.Failed();
                Assert.False(App.Quit());
                Assert.True(App.IsInitialized);
                Assert.DoesNotContain("OnShutdown", TestApp.Order);
                // Adding a succeeding guard does not undo the failing one that is still attached,
                // so Quit is still refused.
                App.QuitGuard += w => w.Succeed();
                Assert.False(App.Quit());
                AppKit.End();

                AppKit.Boot();
                Application.isEditor = true;
                Assert.True(App.Quit());
                Assert.Contains("OnShutdown", TestApp.Order);
                Assert.False(PlayerLoop.Quitted);
            }
            finally
            {
                TestApp.YieldTrueInInitializing = false;
                AppKit.End();
            }
        }

        [Fact]
        public void App_ResetPaths()
        {
            try
            {
                int down = 0;
                var app = AppKit.Boot();
                // Subscribed after Boot so the count covers only the Reset calls below.
                App.Shuttingdown += () => down++;
                app.Reset();
                Assert.False(App.IsInitialized);
                Assert.Equal(1, down);
                Assert.Contains("OnShutdown", TestApp.Order);
                // A second Reset on an app that is already down does not raise Shuttingdown again,
                // and it keeps the persist scene.
                app.Reset();
                Assert.Equal(1, down);
                Assert.NotNull(CSceneManager.PersistScene);

                // ResetEnv drops the flag and the listeners without OnShutdown; ReStartFinish sets it back.
                app = AppKit.Boot();
                int updating = 0;
                // This handler is registered before ResetEnv, which drops it. The frame after
                // ReStartFinish shows that the app's own update still runs while this count stays
                // at 0.
                App.Updating += () => updating++;
                app.ResetEnv();
                Assert.False(App.IsInitialized);
                Assert.DoesNotContain("OnShutdown", TestApp.Order);
                app.ReStartFinish();
                Assert.True(App.IsInitialized);
                int updates = app.Updates;
                Engine.Frames(1);
                Assert.Equal(updates + 1, app.Updates);
                Assert.Equal(0, updating);
            }
            finally { AppKit.End(); }
        }
    }
}
