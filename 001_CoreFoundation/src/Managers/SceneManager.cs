/*
 * Tracks Unity scenes through Scene wrappers and keeps one extra scene, named Persist, that
 * survives scene changes. Initialize must run first. It wraps the starting scene, creates Persist,
 * moves the starting scene's root objects into it, makes it active and unloads the starting scene.
 * GetByName, and everything built on it, reads the persist scene. Load and LoadAsync register a
 * wrapper and ask AssetManager to load the scene. They then validate the scene's SceneRoot, make
 * the scene active and raise Loaded. Separately, registered SceneObjects are reported to an
 * optional ISceneStrategy, LiveObjects are ticked from Update, and Shutdown resets all of this
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CoreFoundation.Assets;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace CoreFoundation.Managers
{
    /// <summary>
    /// Wrapper around one Unity scene that records its path, a name, its lifecycle state and the
    /// SceneRoot component that owns its content.
    /// </summary>
    public class Scene
    {
        string name = string.Empty;
        string path = string.Empty;
        UnityEngine.SceneManagement.Scene scene;
        /// <summary>
        /// Starts at Loading. OnLoaded, OnUnload and OnUnloaded move it to Loaded, Unloading and
        /// Unloaded, and only Loaded lets IsValid succeed.
        /// </summary>
        State state = State.Loading;

        enum State
        {
            Loading,
            Loaded,
            Unloading,
            Unloaded,
        }

        /// <summary>
        /// Set by OnLoaded, createRoot or MoveSceneToScene; SceneRoot.OnDestroy clears it again.
        /// </summary>
        public SceneRoot Root { get; internal set; }
        public string Name { get { return name; } }
        public string Path { get { return path; } }

        public Scene(string path)
        {
            this.path = path;
            name = LauncherManager.Helpers.IOHelper.GetFileNameWithoutExt(path);
            state = State.Loading;
        }

        public Scene(string path, string name)
        {
            this.name = name;
            this.path = path;
            state = State.Loading;
        }

        /// <summary>
        /// Updates the manager's CurrentScene, then makes the wrapped Unity scene active; the Unity
        /// scene must already have been bound by OnLoaded.
        /// </summary>
        public void SetActive()
        {
            SceneManager.CurrentScene = this;
            UnityEngine.SceneManagement.SceneManager.SetActiveScene(scene);
        }

        public bool IsValid()
        {
            if (state != State.Loaded)
                return false;
            if (Root == null)
                return false;
            return scene.IsValid() && scene.isLoaded;
        }

        internal void MoveIn(GameObject go)
        {
            UnityEngine.SceneManagement.SceneManager.MoveGameObjectToScene(go, scene);
        }

        /// <summary>
        /// A null or empty array and null entries are skipped; every other object is moved into
        /// this scene as a root.
        /// </summary>
        internal void MoveIn(GameObject[] gos)
        {
            if (gos == null || gos.Length == 0)
                return;
            for (var i = 0; i < gos.Length; ++i)
            {
                var go = gos[i];
                if (go == null)
                    continue;
                UnityEngine.SceneManagement.SceneManager.MoveGameObjectToScene(go, scene);
            }
        }

        /// <summary>
        /// Binds the Unity scene and marks the wrapper Loaded even if the checks below fail. With
        /// checking false the scene is accepted as it is. Otherwise a SceneRoot must be found among
        /// the root objects, or false is returned.
        /// </summary>
        internal bool OnLoaded(UnityEngine.SceneManagement.Scene scene, bool checking)
        {
            this.scene = scene;
            state = State.Loaded;
            // clear light probes
            LightmapSettings.lightProbes = null;
            if (!checking)
                return true;
            if (!scene.IsValid())
            {
                return false;
            }
            var objs = scene.GetRootGameObjects();
            // The first root object that carries a SceneRoot becomes Root. Every other root object
            // is only logged and skipped by the loop below.
            if (objs.Length > 1)
            {
                LauncherManager.LLog.Log.Warning("The scene can only have one root node(SceneRoot), others will be destroyed.");
            }
            for (var i = 0; i < objs.Length; ++i)
            {
                var obj = objs[i];
                if (Root == null)
                {
                    Root = obj.GetComponent<SceneRoot>();
                }
                if (Root == null || Root.gameObject != obj)
                {
                    LauncherManager.LLog.Log.Warning("Discard root gameObject : " + obj.name);
                    continue;
                }
                // camera
                var cTrans = obj.transform.Find("Camera");
                // A child named Camera serves as a template. Its clear flags, background, sort
                // mode, viewport and occlusion setting are copied onto the shared MainCamera when
                // that exists. The child is then passed to UObjectHelper.Destroy either way.
                if (cTrans != null)
                {
                    var cam = cTrans.GetComponent<Camera>();
                    if (cam != null)
                    {
                        if (SceneManager.MainCamera)
                        {
                            SceneManager.MainCamera.clearFlags = cam.clearFlags;
                            SceneManager.MainCamera.backgroundColor = cam.backgroundColor;
                            SceneManager.MainCamera.transparencySortMode = cam.transparencySortMode;
                            SceneManager.MainCamera.rect = cam.rect;
                            SceneManager.MainCamera.useOcclusionCulling = cam.useOcclusionCulling;
                        }
                    }
                    LauncherManager.Helpers.UObjectHelper.Destroy(cTrans);
                }
            }
            if (Root == null)
            {
                return false;
            }
            // Gives the SceneRoot a back-reference so that its OnDestroy can clear Root.
            Root.OnSceneLoaded(this);
            return true;
        }

        internal void OnUnload()
        {
            state = State.Unloading;
        }

        internal void OnUnloaded()
        {
            state = State.Unloaded;
        }

        /// <summary>
        /// Adds a SceneRoot to obj only while this scene has no Root yet; a null object is ignored.
        /// </summary>
        internal void createRoot(GameObject obj)
        {
            if (obj == null || Root != null)
                return;
            Root = obj.AddComponent<SceneRoot>();
        }

        /// <summary>
        /// Moves every root object of srcScene into this scene and adopts the first SceneRoot it
        /// meets if Root is still unset.
        /// </summary>
        internal void MoveSceneToScene(Scene srcScene)
        {
            var gos = srcScene.scene.GetRootGameObjects();
            for (var i = 0; i < gos.Length; ++i)
            {
                var go = gos[i];
                if (Root == null)
                {
                    Root = go.GetComponent<SceneRoot>();
                }
                UnityEngine.SceneManagement.SceneManager.MoveGameObjectToScene(gos[i], scene);
            }
        }
    }

    public static class SceneManager
    {
        /// <summary>
        /// Loaded fires when a load completes, even if OnLoaded rejected the scene. Unloaded fires
        /// after an unload succeeds. Switched fires on each active-scene change once Initialize has
        /// subscribed.
        /// </summary>
        public static event Action<Scene> Loaded, Unloaded;
        public static event Action<Scene, Scene> Switched;

        public static Transform SceneParentNode = null;
        /// <summary>
        /// Optional observer that is told about every SceneObject added or removed.
        /// </summary>
        static ISceneStrategy sceneStrategy = null;
        /// <summary>
        /// Wrappers of tracked scenes other than Persist; persistScene itself is never added here.
        /// </summary>
        static List<Scene> sceneList = new List<Scene>();
        static List<SceneObject> sceneObjectList = new List<SceneObject>();
        /// <summary>
        /// Subset of sceneObjectList that Update ticks each frame.
        /// </summary>
        static List<LiveObject> liveObjectList = new List<LiveObject>();
        static Scene currentScene;
        static Scene persistScene;
        public static Camera MainCamera;
        public static Scene CurrentScene
        {
            get { return currentScene; }
            internal set
            {
                currentScene = value;
            }
        }
        public static Scene PersistScene { get { return persistScene; } }
        public static List<Scene> SceneList { get { return sceneList; } }

        /// <summary>
        /// Checks the persist scene first, then the list, comparing names with
        /// StringHelper.IEquals, and returns null when nothing matches. persistScene must already
        /// exist, so this needs Initialize to have run.
        /// </summary>
        public static Scene GetByName(string name)
        {
            if (LauncherManager.Helpers.StringHelper.IEquals(persistScene.Name, name))
                return persistScene;
            for (var i = 0; i < sceneList.Count; ++i)
            {
                var sce = sceneList[i];
                if (LauncherManager.Helpers.StringHelper.IEquals(sce.Name, name))
                {
                    return sce;
                }
            }
            return null;
        }

        /// <summary>
        /// A scene already known by name returns true without being loaded again. The wrapper is
        /// listed before AssetManager.LoadScene is called and is removed again if that call fails.
        /// </summary>
        public static bool Load(string path)
        {
            var sceName = LauncherManager.Helpers.IOHelper.GetFileNameWithoutExt(path);
            Scene scene = GetByName(sceName);
            if (scene != null)
            {
                return true;
            }
            scene = new Scene(path);
            sceneList.Add(scene);
            if (!AssetManager.LoadScene(path))
            {
                sceneList.Remove(scene);
                return false;
            }
            var uScene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(sceName);
            // One-shot handler that ignores every switch until the new scene becomes active. It
            // then unsubscribes itself, validates and activates the wrapper, and raises Loaded.
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> handler = null;
            handler = (s1, s2) =>
            {
                if (s2 != uScene)
                    return;
                UnityEngine.SceneManagement.SceneManager.activeSceneChanged -= handler;
                if (scene.OnLoaded(uScene, true))
                {
                    scene.SetActive();
                }
                if (Loaded != null)
                {
                    Loaded(scene);
                }
            };
            UnityEngine.SceneManagement.SceneManager.activeSceneChanged += handler;
            return true;
        }

        /// <summary>
        /// An unknown name returns false. If AssetManager refuses the unload, the scene stays
        /// listed in the Unloading state and no event fires.
        /// </summary>
        public static bool Unload(string path)
        {
            var sceName = LauncherManager.Helpers.IOHelper.GetFileNameWithoutExt(path);
            Scene scene = GetByName(sceName);
            if (scene == null)
            {
                return false;
            }
            scene.OnUnload();
            if (!AssetManager.UnloadScene(path))
            {
                return false;
            }
            sceneList.Remove(scene);
            scene.OnUnloaded();
            if (Unloaded != null)
            {
                Unloaded(scene);
            }
            return true;
        }

        /// <summary>
        /// Unlike Load, a scene already known by name is loaded again and its wrapper is reused.
        /// Once loading finishes, the handle's listener looks up the Unity scene by name, then
        /// validates and activates it and raises Loaded.
        /// </summary>
        public static LauncherManager.YieldHandle LoadAsync(string path)
        {
            var sceName = LauncherManager.Helpers.IOHelper.GetFileNameWithoutExt(path);
            Scene scene = GetByName(sceName);
            if (scene == null)
            {
                scene = new Scene(path);
                sceneList.Add(scene);
            }
            var handle = AssetManager.LoadSceneAsync(path);
            handle.Listen((LauncherManager.YieldHandle h) =>
            {
                var uScene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(sceName);
                if (scene.OnLoaded(uScene, true))
                {
                    scene.SetActive();
                }
                if (Loaded != null)
                {
                    Loaded(scene);
                }
            });
            return handle;
        }

        /// <summary>
        /// The unload is requested even for a name that has no wrapper; in that case only the
        /// bookkeeping and the Unloaded event are skipped.
        /// </summary>
        public static LauncherManager.YieldHandle UnloadAsync(string path)
        {
            var name = LauncherManager.Helpers.IOHelper.GetFileNameWithoutExt(path);
            Scene scene = GetByName(name);
            if (scene != null)
            {
                scene.OnUnload();
            }
            var handle = AssetManager.UnloadSceneAsync(path);
            if (scene != null)
            {
                handle.Listen((LauncherManager.YieldHandle h) =>
                {
                    sceneList.Remove(scene);
                    scene.OnUnloaded();
                    if (Unloaded != null)
                    {
                        Unloaded(scene);
                    }
                });
            }
            return handle;
        }

        /// <summary>
        /// The old strategy gets OnRemoved for every registered object and the new one gets OnAdded
        /// for each, so a strategy always knows exactly the current set. Passing null just detaches
        /// the old strategy.
        /// </summary>
        public static void SetStrategy(ISceneStrategy strategy)
        {
            if (sceneStrategy != null)
            {
                for (int i = 0; i < sceneObjectList.Count; ++i)
                {
                    sceneStrategy.OnRemoved(sceneObjectList[i]);
                }
            }
            sceneStrategy = strategy;
            if (sceneStrategy != null)
            {
                for (int i = 0; i < sceneObjectList.Count; ++i)
                {
                    sceneStrategy.OnAdded(sceneObjectList[i]);
                }
            }
        }

        /// <summary>
        /// Duplicates are ignored. A LiveObject also joins the update list before the strategy is
        /// told.
        /// </summary>
        public static void AddObject(SceneObject sceneObject)
        {
            if (sceneObjectList.Contains(sceneObject))
                return;
            sceneObjectList.Add(sceneObject);
            var liveObject = sceneObject as LiveObject;
            if (liveObject != null)
            {
                liveObjectList.Add(liveObject);
            }
            if (sceneStrategy != null)
            {
                sceneStrategy.OnAdded(sceneObject);
            }
        }

        /// <summary>
        /// Only an object that was registered leaves the update list and is reported to the
        /// strategy.
        /// </summary>
        public static void RemoveObject(SceneObject sceneObject)
        {
            if (sceneObjectList.Remove(sceneObject))
            {
                var liveObject = sceneObject as LiveObject;
                if (liveObject != null)
                {
                    liveObjectList.Remove(liveObject);
                }
                if (sceneStrategy != null)
                {
                    sceneStrategy.OnRemoved(sceneObject);
                }
            }
        }

        /// <summary>
        /// Coroutine. On the first run the active Unity scene is wrapped without root checks.
        /// Persist is then created and takes over that scene's objects, becomes active and gets
        /// flat lighting defaults, and the original scene is unloaded. On later runs the switch
        /// handler is only re-attached and MainCamera is looked up again.
        /// </summary>
        public static IEnumerator Initialize()
        {
            if (currentScene == null)
            {
                var uScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
                currentScene = new Scene(uScene.path, uScene.name);
                currentScene.OnLoaded(uScene, false);
                SceneList.Add(currentScene);
            }
            if (persistScene == null)
            {
                var lastScene = CurrentScene;
                var uScene = UnityEngine.SceneManagement.SceneManager.CreateScene("Persist");
                persistScene = new Scene(uScene.path, uScene.name);
                persistScene.OnLoaded(uScene, false);
                // 移动上一个scene的物体进来
                persistScene.MoveSceneToScene(lastScene);
                // 必须先创造SceneRoot对象
                persistScene.createRoot(LauncherManager.Launcher.Instance.gameObject);
                // Root now comes either from a moved object or from createRoot, and FindMainCamera
                // below reads it.
                persistScene.SetActive();
                RenderSettings.skybox = null;
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Flat;
                RenderSettings.defaultReflectionMode = UnityEngine.Rendering.DefaultReflectionMode.Custom;
                LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
                LightmapSettings.lightProbes = null;
                UnityEngine.SceneManagement.SceneManager.activeSceneChanged += OnSceneSwitched;
                FindMainCamera();
                yield return Unload(lastScene.Path);
            }
            else
            {
                // Removing the handler before adding it keeps a single subscription when
                // Initialize runs again.
                UnityEngine.SceneManagement.SceneManager.activeSceneChanged -= OnSceneSwitched;
                UnityEngine.SceneManagement.SceneManager.activeSceneChanged += OnSceneSwitched;
                if (persistScene.Root != null)
                {
                    FindMainCamera();
                }
            }
        }

        /// <summary>
        /// Searches only the direct children of the persist root for Main Camera; when there is
        /// none, MainCamera keeps its previous value.
        /// </summary>
        static void FindMainCamera()
        {
            Transform CameraTrans = persistScene.Root.transform.Find("Main Camera");
            if (CameraTrans != null)
            {
                MainCamera = CameraTrans.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// Each listed scene is marked Unloading. With unload set, a scene that AssetManager fails
        /// to unload gets no Unloaded event. After each removal i is decremented so the next entry
        /// is not skipped. The root objects of Persist are then passed to UObjectHelper.Destroy.
        /// persistScene is dropped only when unload is false, so a later Initialize either rebuilds
        /// Persist or re-attaches to it.
        /// </summary>
        internal static void Shutdown(bool unload = false)
        {
            for (int i = 0; i < sceneList.Count; ++i)
            {
                var sce = sceneList[i];
                sce.OnUnload();
                if (unload && !AssetManager.UnloadScene(sce.Path))
                {
                    continue;
                }
                sceneList.Remove(sce);
                --i;
                sce.OnUnloaded();
                if (Unloaded != null)
                {
                    Unloaded(sce);
                }
            }
            var scene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(persistScene.Name);
            var gos = scene.GetRootGameObjects();
            for (int i = 0; i < gos.Length; ++i)
            {
                var go = gos[i];
                LauncherManager.Helpers.UObjectHelper.Destroy(go);
            }
            sceneList.Clear();
            if (!unload)
            {
                persistScene = null;
            }
            SceneParentNode = null;
            MainCamera = null;
            currentScene = null;
            // The strategy is dropped without any OnRemoved calls, and all event subscribers are
            // cleared.
            sceneStrategy = null;
            liveObjectList.Clear();
            sceneObjectList.Clear();
            Loaded = null;
            Unloaded = null;
            Switched = null;
            UnityEngine.SceneManagement.SceneManager.activeSceneChanged -= OnSceneSwitched;
        }

        /// <summary>
        /// Runs the strategy first, then ticks each LiveObject whose IsAlive is true; dead objects
        /// stay registered until RemoveObject.
        /// </summary>
        internal static void Update()
        {
            if (sceneStrategy != null)
            {
                sceneStrategy.OnUpdating();
            }
            for (int i = 0; i < liveObjectList.Count; ++i)
            {
                var liveObject = liveObjectList[i];
                if (liveObject.IsAlive)
                {
                    liveObject.OnUpdating();
                }
            }
        }

        /// <summary>
        /// Maps both Unity scenes to wrappers by name; either argument may be null when that scene
        /// is not tracked.
        /// </summary>
        static void OnSceneSwitched(UnityEngine.SceneManagement.Scene last, UnityEngine.SceneManagement.Scene current)
        {
            LightmapSettings.lightProbes = null;
            if (Switched != null)
            {
                Switched(GetByName(last.name), GetByName(current.name));
            }
        }
    }
}
