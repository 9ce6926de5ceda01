/*
 * Checks the scene manager on top of the engine's scenes. Booting leaves a "Persist" scene rooted
 * at the Launcher. Loads, whether asynchronous or synchronous, become the current scene and raise
 * Loaded only once the scene is active and has its own SceneRoot. Scene objects report additions
 * and removals to the current strategy and tick each app frame while alive. The static Loaded and
 * Unloaded events and the scene state are reset by AppKit.End.
 */
using System.Collections.Generic;
using CoreFoundation.Helpers;
using CoreFoundation.Managers;
using LauncherManager;
using UnityEngine;
using Xunit;
using CSceneManager = CoreFoundation.Managers.SceneManager;
using USceneManager = UnityEngine.SceneManagement.SceneManager;

namespace Game.Tests
{
    public class SceneTests
    {
        /// <summary>
        /// Scene object whose liveness the test switches off and which counts its update ticks.
        /// </summary>
        class Obj : LiveObject
        {
            public bool Alive = true;
            public int Ticks;
            public override Transform Graph { get { return null; } }
            public override bool IsAlive { get { return Alive; } }
            public override void OnUpdating() { Ticks++; }
        }

        /// <summary>
        /// Strategy that records each added and removed object by hash code and counts its updates.
        /// </summary>
        class Strategy : ISceneStrategy
        {
            public readonly List<string> Calls = new List<string>();
            public int Updates;
            public void OnAdded(SceneObject o) { Calls.Add("+" + o.GetHashCode()); }
            public void OnRemoved(SceneObject o) { Calls.Add("-" + o.GetHashCode()); }
            public void OnUpdating() { Updates++; }
        }

        [Fact]
        public void Scenes_PersistSceneAndAsyncLoadOnFrames()
        {
            try
            {
                var app = AppKit.Boot();
                // Startup moved the start scene's objects into "Persist", rooted at the Launcher, and unloaded it.
                var persist = CSceneManager.PersistScene;
                Assert.Equal("Persist", persist.Name);
                Assert.Same(persist, CSceneManager.CurrentScene);
                Assert.Equal("Persist", USceneManager.GetActiveScene().name);
                Assert.Same(Launcher.Instance.GetComponent<SceneRoot>(), persist.Root);
                Assert.Equal("Persist", Launcher.Instance.gameObject.scene.name);
                Assert.Same(Launcher.Instance.transform.Find("Main Camera").GetComponent<Camera>(), CSceneManager.MainCamera);
                Assert.False(USceneManager.GetSceneByName("Launch").IsValid());

                var loaded = new List<string>();
                CSceneManager.Loaded += s => loaded.Add("loaded " + s.Name);
                CSceneManager.Unloaded += s => loaded.Add("unloaded " + s.Name);
                // The asynchronous load finishes only over later frames, so the handle is still
                // incomplete right after the call.
                var handle = CSceneManager.LoadAsync("Scenes/Level1.unity");
                Assert.False(handle.IsCompleted);
                Engine.Frames(3);
                Assert.True(handle.IsCompleted);
                Assert.Equal(new[] { "loaded Level1" }, loaded);
                Assert.True(USceneManager.GetSceneByName("Level1").isLoaded);
                // Name lookup ignores case: "level1" finds Level1.
                Assert.NotNull(CSceneManager.GetByName("level1"));
                // A blank scene has no SceneRoot, so it does not become the current scene.
                Assert.Same(persist, CSceneManager.CurrentScene);

                handle = CSceneManager.UnloadAsync("Scenes/Level1.unity");
                Engine.Frames(3);
                Assert.True(handle.IsCompleted);
                Assert.Equal("unloaded Level1", loaded[1]);
                Assert.Null(CSceneManager.GetByName("Level1"));
                Assert.False(USceneManager.GetSceneByName("Level1").IsValid());
            }
            finally { AppKit.End(); }
        }

        [Fact]
        public void Scenes_SyncLoadTakesRootAndCamera()
        {
            try
            {
                AppKit.Boot();
                var loaded = new List<Scene>();
                CSceneManager.Loaded += loaded.Add;
                Assert.False(CSceneManager.Load("Scenes/Nope.unity"));
                Assert.Null(CSceneManager.GetByName("Nope"));

                Assert.True(CSceneManager.Load("Scenes/Level2.unity"));
                // A second load of the same scene under a different case still returns true, yet
                // Loaded fires only once, after activation (checked by Assert.Single below).
                Assert.True(CSceneManager.Load("Scenes/LEVEL2.unity"));
                Engine.Frames(1);
                Assert.Empty(loaded);

                // The scene's own root (SceneRoot + a "Camera" child) arrives, then the scene turns active.
                var uScene = USceneManager.GetSceneByName("Level2");
                var root = new GameObject("Level2Root");
                root.AddComponent<SceneRoot>();
                var camGo = new GameObject("Camera");
                var cam = camGo.AddComponent<Camera>();
                cam.clearFlags = CameraClearFlags.SolidColor;
                cam.backgroundColor = new Color(1f, 0f, 0f);
                camGo.transform.SetParent(root.transform);
                USceneManager.MoveGameObjectToScene(root, uScene);
                // A root object without a SceneRoot is discarded when the scene turns active.
                USceneManager.MoveGameObjectToScene(new GameObject("Stray"), uScene);
                using (var log = new LogCapture())
                {
                    USceneManager.SetActiveScene(uScene);
                    Assert.True(log.Has("Discard root gameObject : Stray"));
                }
                var scene = Assert.Single(loaded);
                Assert.Same(scene, CSceneManager.CurrentScene);
                Assert.True(scene.IsValid());
                Assert.Same(root.GetComponent<SceneRoot>(), scene.Root);
                Assert.Equal(CameraClearFlags.SolidColor, CSceneManager.MainCamera.clearFlags);
                Assert.Equal(new Color(1f, 0f, 0f), CSceneManager.MainCamera.backgroundColor);
                Engine.Frames(1);
                // The scene camera's settings were copied to the main camera above, and one frame
                // later the scene's own "Camera" child is gone.
                Assert.Null(root.transform.Find("Camera"));

                // Losing its root makes the scene invalid; unloading drops it.
                Object.Destroy(root);
                Engine.Frames(1);
                Assert.False(scene.IsValid());
                Assert.True(CSceneManager.Unload("Scenes/Level2.unity"));
                // The scene is already unloaded, so a second Unload reports false.
                Assert.False(CSceneManager.Unload("Scenes/Level2.unity"));
            }
            finally { AppKit.End(); }
        }

        [Fact]
        public void Scenes_ObjectsStrategyAndPersist()
        {
            try
            {
                AppKit.Boot();
                var plain = new Obj();
                var live = new Obj();
                CSceneManager.AddObject(plain);
                var s1 = new Strategy();
                CSceneManager.SetStrategy(s1);
                CSceneManager.AddObject(live);
                // Adding the same object twice reports it to the strategy only once.
                CSceneManager.AddObject(live);
                Assert.Equal(new[] { "+" + plain.GetHashCode(), "+" + live.GetHashCode() }, s1.Calls);

                // Each app frame updates the strategy and ticks live objects while alive.
                Engine.Frames(2);
                Assert.Equal(2, s1.Updates);
                Assert.Equal(2, live.Ticks);
                live.Alive = false;
                Engine.Frames(1);
                // Once IsAlive is false, the object stops ticking, but the strategy still updates.
                Assert.Equal(2, live.Ticks);

                CSceneManager.RemoveObject(live);
                var s2 = new Strategy();
                // Switching strategy reports the remaining objects as removed from the old one and
                // added to the new one. live was removed before the switch, so only plain moves.
                CSceneManager.SetStrategy(s2);
                Assert.Equal("-" + live.GetHashCode(), s1.Calls[2]);
                Assert.Equal("-" + plain.GetHashCode(), s1.Calls[3]);
                Assert.Equal(new[] { "+" + plain.GetHashCode() }, s2.Calls);

                // Persist moves objects from any scene into the persist scene.
                var other = USceneManager.CreateScene("Other");
                var a = new GameObject("A");
                var b = new GameObject("B");
                USceneManager.MoveGameObjectToScene(a, other);
                USceneManager.MoveGameObjectToScene(b, other);
                CUObjectHelper.Persist(a);
                // A null entry is skipped, and a Transform persists its GameObject.
                CUObjectHelper.Persist(new[] { null, b.transform });
                Assert.Equal("Persist", a.scene.name);
                Assert.Equal("Persist", b.scene.name);
            }
            finally { AppKit.End(); }
        }
    }
}
