/*
 * Covers BundleLoader as the Launcher starts it on bundles written into StreamingAssets. It checks
 * the version file and database, basics taken from the Launcher, preloads run through processors,
 * and loading by each load method. It also covers scene bundles, refresh unloading, logged
 * failures, and the Launcher's preparation before it adds its entry component. BundleKit holds the
 * shared steps. WriteGame builds one set of bundles used by three tests. Each test starts through
 * BundleKit.Start, pumps frames with Until, and ends with BundleKit.End, because the loader's
 * state and the asset manager are static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using CoreFoundation;
using CoreFoundation.Assets;
using CoreFoundation.Assets.Bundle;
using LauncherManager;
using LauncherManager.Assets.Bundle;
using LauncherManager.Helpers;
using UnityEngine;
using Xunit;
using static Game.Tests.BundleBuilder;
using CSceneManager = CoreFoundation.Managers.SceneManager;
using M = LauncherManager.Assets.Bundle.BundleLoadMethod;

namespace Game.Tests
{
    // Starts the app with the bundle loader as the Player does, on bundles written into StreamingAssets.
    static class BundleKit
    {
        /// <summary>
        /// The same text is used as the bundle version in the database entries and in the version
        /// file lines, so both sides match.
        /// </summary>
        public const string Hash = "0123456789abcdef0123456789abcdef";

        public static byte[] Builtin(string name, params (string path, object content)[] entries)
        {
            // The bundle bytes are returned so a caller can compute the CRC that a database entry
            // or the version file expects.
            return Build(IOHelper.BuiltinPath(name + ".bundle"), entries);
        }

        public static void Version(string text)
        {
            // The directory is created first because version.txt may be the first file written
            // there.
            Directory.CreateDirectory(Application.streamingAssetsPath);
            File.WriteAllText(IOHelper.BuiltinPath("version.txt"), text);
        }

        public static Launcher Start(string entry, int concurrency = 30)
        {
            // The concurrency limit is static and set before launch; End puts it back to -1.
            AssetManager.LoadConcurrency = concurrency;
            return Kit.Launcher(entry, Kit.Setting("default", false, typeof(BundleLoader).FullName));
        }

        public static bool Until(Func<bool> done, int frames = 400)
        {
            // Each step pumps one frame and sleeps 1 ms so background file and network work can
            // progress. The final check counts a condition met on the last frame. With frames =
            // 30, at most 30 frames run.
            for (int i = 0; i < frames && !done(); i++)
            {
                Engine.Frames(1);
                Thread.Sleep(1);
            }
            return done();
        }

        /// <summary>
        /// The cast throws if any other loader is installed, such as after a boot with the default
        /// loader.
        /// </summary>
        public static BundleLoader Loader { get { return (BundleLoader)AssetManager.Loader; } }

        public static void End()
        {
            // Order matters: the app ends first, then the concurrency, retry state and shader
            // cache are reset. Last, the loader's private static list of shipped bundles is
            // cleared through reflection, since nothing else empties it between tests.
            AppKit.End();
            AssetManager.LoadConcurrency = -1;
            BundleLoader.RetryDownLoadAssets();
            Shaders.CleanCache();
            ((List<int>)typeof(BundleLoader).GetField("hasBundleList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }
    }

    public class BundleLoaderTests
    {
        // The bundles of the app: basics (taken from the Launcher), a preload with the shader processor, a bundle per load method.
        static void WriteGame(bool persistentBasic = false)
        {
            // Any running app is ended and the engine reset before files are written, so earlier
            // bundles do not remain.
            AppKit.End();
            Engine.Reset();
            // The bytes are kept for the CRC that the version file line for basic carries.
            var basic = BundleKit.Builtin("basic", ("Assets/Game/base/hello.txt", "hello base"));
            // The ".type" entries make plain.shader a Shader and warm.shadervariants a
            // ShaderVariantCollection for the shader processor.
            BundleKit.Builtin("shaders", ("Assets/Game/shaders/plain.shader", ""), ("Assets/Game/shaders/plain.shader.type", typeof(Shader).FullName),
                ("Assets/Game/shaders/warm.shadervariants", ""), ("Assets/Game/shaders/warm.shadervariants.type", typeof(ShaderVariantCollection).FullName));
            BundleKit.Builtin("ui", ("Assets/Game/ui/title.txt", "title"));
            var common = BundleKit.Builtin("common", ("Assets/Game/common/font.txt", "font"));
            // Its database CRC is 12345, which does not match the written bytes, so loading it
            // fails with a CRC mismatch.
            BundleKit.Builtin("bad", ("Assets/Game/bad/x.txt", "x"));
            BundleKit.Builtin("code", ("Assets/Game/code/hot.bytes", AssemblyImage("HotBundle")));
            // The encrypted bundle is written directly, since Builtin would write it unencrypted.
            File.WriteAllBytes(IOHelper.BuiltinPath("secret.bundle"), Encrypt(Build(null, ("Assets/Game/secret/key.txt", "xor ok"))));
            BundleKit.Builtin("saved", ("Assets/Game/saved/a.txt", "saved"));
            BundleKit.Builtin("level", ("Assets/Game/level/level.unity", ""));
            // ui lists "ui/gone.txt", which has no asset entry, and lost has no file at all. The
            // processor values index the processors passed last: 0 is the shader processor and 1
            // the assemblies processor. basic is the only basic and shaders the only preload.
            Database(IOHelper.BuiltinPath("database.bundle"),
                new[]
                {
                    Info("basic", M.LoadFromFileAsync, new[] { "base/hello.txt" }, persistent: persistentBasic),
                    Info("shaders", M.LoadFromFileAsync, new[] { "shaders/plain.shader" }, processor: 0),
                    Info("ui", M.LoadFromCacheOrDownload, new[] { "ui/title.txt", "ui/gone.txt" }),
                    Info("common", M.LoadFromFileAsync, new[] { "common/font.txt" }, Crc(common)),
                    Info("bad", M.LoadFromFileAsync, new[] { "bad/x.txt" }, 12345),
                    Info("code", M.LoadFromMemoryDirectory, new[] { "code/hot.bytes" }, processor: 1),
                    Info("secret", M.LoadFromMemoryDirectoryEncrypt, new[] { "secret/key.txt" }),
                    Info("saved", M.LoadFromCacheOrDownloadAndSaveData, new[] { "saved/a.txt" }, version: BundleKit.Hash),
                    Info("level", M.LoadFromFileAsync, new[] { "level/level.unity" }),
                    Info("lost", M.LoadFromCacheOrDownload, new[] { "lost/y.txt" }),
                },
                new[]
                {
                    Asset("base/hello.txt"), Asset("shaders/plain.shader"), Asset("ui/title.txt", "common/font.txt"), Asset("common/font.txt"),
                    Asset("bad/x.txt"), Asset("code/hot.bytes"), Asset("secret/key.txt"), Asset("saved/a.txt"), Asset("level/level.unity"), Asset("lost/y.txt"),
                },
                new[] { Id("basic") }, new[] { Id("shaders") }, typeof(BundleShaderProcessor).FullName, typeof(BundleAssembliesProcessor).FullName);
            // The first line is the version. Each following line is name#version#crc for a bundle
            // the Launcher loads before the entry.
            BundleKit.Version("1.2.3\nbasic#" + BundleKit.Hash + "#" + Crc(basic));
        }

        static string LoadText(string path, int frames = 60)
        {
            var h = AssetManager.LoadAsync<TextAsset>(path);
            Assert.True(BundleKit.Until(() => h.IsCompleted, frames));
            // Null covers both a failed load and an asset that is not a TextAsset, such as a
            // scene.
            var t = h.Asset as TextAsset;
            return t == null ? null : t.text;
        }

        /// <summary>
        /// NoInlining keeps the loaded reference in this method's frame, so the test's own frame
        /// holds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string SyncText(string path) { var t = AssetManager.Load<TextAsset>(path); return t == null ? null : t.text; }

        // Holds an asset out of the test method's frame, so dropping it lets it be collected.
        static TextAsset held;
        /// <summary>
        /// The only reference left is the static field; clearing it lets a deep refresh free the
        /// bundle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Hold(string path) { held = AssetManager.Load<TextAsset>(path); }

        static void Refresh(bool deep)
        {
            var h = AssetManager.RefreshAsync(deep);
            Assert.True(BundleKit.Until(() => h.IsCompleted, 30));
        }

        [Fact]
        public void BundleLoader_StartsThroughLauncher_LoadsByEachMethod()
        {
            var loads = new List<string>();
            // Each loaded bundle is recorded as hash@frame, so the test can tell whether two loads
            // shared a frame.
            Action<int> onLoad = hash => loads.Add(hash + "@" + Time.frameCount);
            BundleLoader.LoadBundleEvent += onLoad;
            try
            {
                WriteGame();
                // A concurrency of 1 forces dependent bundles to load one at a time.
                var launcher = BundleKit.Start(typeof(TestApp).FullName, 1);
                Assert.True(BundleKit.Until(() => App.IsInitialized));
                var loader = BundleKit.Loader;
                // The version comes from the first line of version.txt, which is the built-in one
                // and not an external one.
                Assert.Equal("1.2.3", loader.Version.Version);
                Assert.False(loader.Version.External);
                Assert.Same(loader.Database, BundleDatabase.DatabaseInstance);
                // The Launcher loaded exactly the one basic bundle named in the version file.
                Assert.Single(launcher.BasicsAssetBundleList);
                // The preload went through the shader processor.
                Assert.True(loader.isLoad(Id("shaders")));
                // Being a preload with processor 0, shaders is loaded at start and its shader is
                // findable by name.
                Assert.Equal("plain", Shaders.Find("plain").name);

                // Async, with a dependency: with a concurrency of 1 the two bundles load one after the other.
                loads.Clear();
                Assert.Equal("title", LoadText("ui/title.txt"));
                // ui/title.txt depends on common/font.txt, so two bundles load, on different
                // frames.
                Assert.Equal(2, loads.Count);
                Assert.NotEqual(loads[0].Split('@')[1], loads[1].Split('@')[1]);
                Assert.Equal("font", SyncText("common/font.txt"));
                // The first basic bundle is the one the Launcher loaded.
                Assert.Equal("hello base", LoadText("base/hello.txt"));
                // The Launcher's bundle object still serves the asset, so the loader did not
                // unload it when taking it over.
                Assert.NotNull(launcher.BasicsAssetBundleList[0].LoadAsset<TextAsset>("Assets/Game/base/hello.txt"));
                Assert.Equal("saved", LoadText("saved/a.txt"));

                // Sync: from memory, XOR-encrypted, and an assembly bundle (no asset; its assembly is loaded).
                Assert.Equal("xor ok", SyncText("secret/key.txt"));
                Assert.Null(ReflectHelper.GetType("HotBundle.Marker"));
                // An assembly bundle yields no asset, but the load makes its type visible: absent
                // before, present after.
                Assert.Null(AssetManager.Load("code/hot.bytes"));
                Assert.NotNull(ReflectHelper.GetType("HotBundle.Marker"));
            }
            finally
            {
                BundleLoader.LoadBundleEvent -= onLoad;
                BundleKit.End();
            }
        }

        [Fact]
        public void BundleLoader_SceneBundles_AutoUnloadOnRefresh()
        {
            try
            {
                // basic is marked persistent here, so refresh must keep it.
                WriteGame(true);
                BundleKit.Start(typeof(TestApp).FullName);
                Assert.True(BundleKit.Until(() => App.IsInitialized));
                var loader = BundleKit.Loader;

                // A scene bundle gives no asset; once tracked, its scene loads and unloads through the scene manager.
                Assert.Null(LoadText("level/level.unity"));
                var load = CSceneManager.LoadAsync("level/level.unity");
                Assert.False(load.IsCompleted);
                Assert.True(BundleKit.Until(() => load.IsCompleted, 30));
                Assert.True(UnityEngine.SceneManagement.SceneManager.GetSceneByName("level").isLoaded);
                var unload = CSceneManager.UnloadAsync("level/level.unity");
                Assert.True(BundleKit.Until(() => unload.IsCompleted, 30));
                // After unloading, the scene is gone, but its bundle stays loaded until a refresh.
                Assert.False(UnityEngine.SceneManagement.SceneManager.GetSceneByName("level").IsValid());
                Assert.True(loader.isLoad(Id("level")));

                // Unload destroys the asset; a refresh then frees its bundle (and the scene's), keeps one whose asset lives and a persistent one.
                Assert.Equal("title", LoadText("ui/title.txt"));
                var title = AssetManager.Load<TextAsset>("ui/title.txt");
                Hold("common/font.txt");
                Assert.Equal("hello base", LoadText("base/hello.txt"));
                Assert.True(AssetManager.Unload("ui/title.txt"));
                // Unload destroys the asset, so the kept reference compares equal to null through
                // the engine's destroyed-object equality.
                Assert.True(title == null);
                // A deep refresh frees level and ui. It keeps common because the held font asset
                // is alive, and basic because it is persistent.
                Refresh(true);
                Assert.False(loader.isLoad(Id("level")));
                Assert.False(loader.isLoad(Id("ui")));
                Assert.True(loader.isLoad(Id("common")));
                Assert.True(loader.isLoad(Id("basic")));
                // Once nothing holds its asset, the bundle goes too.
                Assert.Equal("font", held.text);
                held = null;
                // With the only reference cleared, the next deep refresh frees common, while basic
                // still stays.
                Refresh(true);
                Assert.False(loader.isLoad(Id("common")));
                Assert.True(loader.isLoad(Id("basic")));
                // A freed bundle loads again on demand.
                Assert.Equal("font", LoadText("common/font.txt"));
            }
            finally { BundleKit.End(); }
        }

        [Fact]
        public void BundleLoader_FailuresCompleteWithoutAsset()
        {
            try
            {
                WriteGame();
                BundleKit.Start(typeof(TestApp).FullName);
                Assert.True(BundleKit.Until(() => App.IsInitialized));
                using (var log = new LogCapture())
                {
                    Assert.Null(LoadText("bad/x.txt"));
                    // A CRC failure logs both the mismatch and the failed asset file load.
                    Assert.True(log.Has("CRC Mismatch"));
                    Assert.True(log.Has("Failed to load asset file"));
                    // A missing file with the background download closed has no fallback.
                    Assert.Null(LoadText("lost/y.txt"));
                    Assert.True(log.Has("Failed to load asset bundle: lost"));
                    // A bundle may list a path that has no asset entry, and a path may be unknown
                    // altogether; each case logs a distinct message.
                    Assert.Null(LoadText("ui/gone.txt"));
                    Assert.True(log.Has("Failed to find asset information: ui/gone.txt"));
                    Assert.Null(LoadText("no/such.txt"));
                    Assert.True(log.Has("Failed to find asset: no/such.txt"));
                    // Synchronous loading of a cache-or-download-and-save bundle is refused with a
                    // logged error.
                    Assert.Null(AssetManager.Load("saved/a.txt"));
                    Assert.True(log.Has("does not support synchronous loading method: saved"));
                    // A scene whose bundle is not tracked is not loaded.
                    var scene = AssetManager.Loader.LoadSceneAsync("level/level.unity");
                    Assert.True(BundleKit.Until(() => scene.IsCompleted, 10));
                    Assert.True(log.Has("Failed to load scene bundle: level/level.unity"));
                }
            }
            finally { BundleKit.End(); }
        }

        [Fact]
        public void Launcher_WithBundleLoader_PreparesBasicsBeforeEntry()
        {
            int failed = 0, failedEvents = 0;
            // Counts the static Failed event; failedEvents counts the Launcher's own UnityEvent
            // set below.
            Action<Launcher> onFailed = l => failed++;
            Launcher.Failed += onFailed;
            try
            {
                AppKit.End();
                Engine.Reset();
                // The probe counts its Awake calls in a static field, so the count is reset first.
                EntryProbe.Awakes = 0;
                var basic = BundleKit.Builtin("basic", ("Assets/Game/base/hot.bytes", AssemblyImage("HotLaunch")), ("Assets/Game/base/note.txt", "not code"));
                BundleKit.Builtin("later", ("Assets/Game/later/a.txt", "a"));
                // Every listed bundle that loads is kept; a missing one is passed over.
                BundleKit.Version("1.0.0\nnone#" + BundleKit.Hash + "#0\nbasic#" + BundleKit.Hash + "#" + Crc(basic) + "\nlater#" + BundleKit.Hash + "#0");
                var launcher = BundleKit.Start(typeof(EntryProbe).FullName);
                Engine.Frames(1);
                // One frame is not enough: the entry component is added only after the basics are
                // prepared.
                Assert.Null(launcher.GetComponent<EntryProbe>());
                Assert.True(BundleKit.Until(() => launcher.GetComponent<EntryProbe>() != null, 30));
                Assert.Equal(2, launcher.BasicsAssetBundleList.Count);
                Assert.NotNull(launcher.BasicsAssetBundleList[0].LoadAsset<TextAsset>("Assets/Game/base/hot.bytes"));
                Assert.NotNull(launcher.BasicsAssetBundleList[1].LoadAsset<TextAsset>("Assets/Game/later/a.txt"));
                // The assembly inside the basic bundle is loaded before the entry component, as
                // the type lookup shows.
                Assert.NotNull(ReflectHelper.GetType("HotLaunch.Marker"));
                Assert.Equal(1, EntryProbe.Awakes);
                Assert.Equal(0, failed);

                // Without a version file the Failed events fire, and the entry component is still added.
                Engine.Reset();
                launcher = BundleKit.Start(typeof(EntryProbe).FullName);
                var onFailedEvent = new UnityEngine.Events.UnityEvent();
                onFailedEvent.AddListener(() => failedEvents++);
                // Kit.Set puts a counting UnityEvent into the Launcher's failedEvent field before
                // it runs.
                Kit.Set(launcher, "failedEvent", onFailedEvent);
                Assert.True(BundleKit.Until(() => launcher.GetComponent<EntryProbe>() != null, 30));
                Assert.Equal(1, failed);
                Assert.Equal(1, failedEvents);
                Assert.Empty(launcher.BasicsAssetBundleList);
                // The entry component is added despite the failure, so Awake has now run a second
                // time.
                Assert.Equal(2, EntryProbe.Awakes);
            }
            finally
            {
                Launcher.Failed -= onFailed;
                BundleKit.End();
            }
        }
    }
}
