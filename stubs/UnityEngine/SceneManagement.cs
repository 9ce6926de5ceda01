// Stand-in for the engine's scene management (UnityEngine.SceneManagement): loaded scenes are blank, they hold the objects put in them.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    internal sealed class SceneData
    {
        static int s_NextHandle;
        internal readonly int handle = ++s_NextHandle;
        internal string name, path;
        internal int buildIndex = -1;
        internal bool isLoaded;
        internal readonly List<GameObject> roots = new List<GameObject>();
    }

    public struct Scene
    {
        readonly SceneData m_Data;
        internal Scene(SceneData data) { m_Data = data; }
        internal SceneData data { get { return m_Data; } }

        public int handle { get { return m_Data != null ? m_Data.handle : 0; } }
        public string name { get { return m_Data != null ? m_Data.name : null; } }
        public string path { get { return m_Data != null ? m_Data.path : null; } }
        public bool isLoaded { get { return m_Data != null && m_Data.isLoaded; } }
        public bool IsValid() { return m_Data != null && SceneManager.IsKnown(m_Data); }
        public GameObject[] GetRootGameObjects() { var l = new List<GameObject>(); GetRootGameObjects(l); return l.ToArray(); }
        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            if (!isLoaded) return;
            foreach (var go in m_Data.roots) if (!go.m_Destroyed) rootGameObjects.Add(go);
        }

        public static bool operator ==(Scene a, Scene b) { return a.m_Data == b.m_Data; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Data != b.m_Data; }
        public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Data == m_Data; }
        public override int GetHashCode() { return handle; }
        public override string ToString() { return name; }
    }

    public static class SceneManager
    {
        static readonly List<SceneData> s_Scenes = new List<SceneData>();
        static SceneData s_Active, s_DontDestroy;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        internal static SceneData ActiveData
        {
            get
            {
                if (s_Active == null)
                {
                    var build = BuildScenes();
                    // With no scene files a scene named Main is assumed in this stub, whereas in
                    // Unity the active scene is the one actually opened at start.
                    var first = build.Length > 0 ? build[0] : "Assets/Scenes/Main.unity";
                    s_Active = new SceneData { name = Path.GetFileNameWithoutExtension(first), path = first, buildIndex = 0, isLoaded = true };
                    s_Scenes.Add(s_Active);
                }
                return s_Active;
            }
        }

        internal static bool IsKnown(SceneData d) { return s_Scenes.Contains(d) || d == s_DontDestroy; }

        internal static List<GameObject> AllRoots()
        {
            var l = new List<GameObject>();
            foreach (var s in s_Scenes.ToArray()) l.AddRange(s.roots);
            if (s_DontDestroy != null) l.AddRange(s_DontDestroy.roots);
            return l;
        }

        internal static void MoveToDontDestroy(GameObject go)
        {
            if (s_DontDestroy == null) s_DontDestroy = new SceneData { name = "DontDestroyOnLoad", path = "", isLoaded = true };
            MoveRoot(go, s_DontDestroy);
        }

        static void MoveRoot(GameObject go, SceneData to)
        {
            if (go.m_Scene == to) return;
            if (go.m_Scene != null) go.m_Scene.roots.Remove(go);
            go.m_Transform.SetSceneRecursive(to);
            to.roots.Add(go);
        }

        internal static void ResetAll()
        {
            s_Scenes.Clear();
            s_Active = s_DontDestroy = null;
            s_Pending.Clear();
            sceneLoaded = null; sceneUnloaded = null; activeSceneChanged = null;
        }

        // Scenes of the build: the blank placeholders <dataPath>/Scenes/*.unity, by name.
        internal static string[] BuildScenes()
        {
            var dir = Path.Combine(Application.dataPath, "Scenes");
            if (!Directory.Exists(dir)) return new string[0];
            // Build indices here follow the ordinal sort of file names, whereas Unity takes them
            // from the scene list in the build settings.
            var files = Directory.GetFiles(dir, "*.unity");
            Array.Sort(files, StringComparer.Ordinal);
            for (int i = 0; i < files.Length; i++) files[i] = "Assets/Scenes/" + Path.GetFileName(files[i]);
            return files;
        }

        static string ResolvePath(string nameOrPath, out int buildIndex)
        {
            buildIndex = -1;
            var build = BuildScenes();
            for (int i = 0; i < build.Length; i++)
                if (Matches(build[i], nameOrPath)) { buildIndex = i; return build[i]; }
            foreach (var b in AssetBundle.LoadedBundles())
                foreach (var p in b.GetAllScenePaths())
                    if (Matches(p, nameOrPath)) return p;
            return null;
        }

        static bool Matches(string path, string nameOrPath)
        {
            return string.Equals(path, nameOrPath, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(path), nameOrPath, StringComparison.OrdinalIgnoreCase)
                || string.Equals(path, "Assets/" + nameOrPath + ".unity", StringComparison.OrdinalIgnoreCase)
                || string.Equals(path, nameOrPath + ".unity", StringComparison.OrdinalIgnoreCase);
        }

        public static Scene GetActiveScene() { return new Scene(ActiveData); }
        public static Scene GetSceneByName(string name)
        {
            var _ = ActiveData;
            foreach (var s in s_Scenes) if (string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(s.path, name, StringComparison.OrdinalIgnoreCase)) return new Scene(s);
            return default(Scene);
        }
        public static Scene GetSceneByBuildIndex(int buildIndex)
        {
            var _ = ActiveData;
            foreach (var s in s_Scenes) if (s.buildIndex == buildIndex && buildIndex >= 0) return new Scene(s);
            return default(Scene);
        }

        public static bool SetActiveScene(Scene scene)
        {
            var d = scene.data;
            if (d == null || !s_Scenes.Contains(d) || !d.isLoaded)
            {
                Debug.LogError("SceneManager.SetActiveScene failed; scene '" + scene.name + "' is not loaded and therefore cannot be set active");
                return false;
            }
            var old = ActiveData;
            if (old == d) return true;
            s_Active = d;
            if (activeSceneChanged != null) activeSceneChanged(new Scene(old), scene);
            return true;
        }

        public static Scene CreateScene(string sceneName)
        {
            var _ = ActiveData;
            if (GetSceneByName(sceneName).IsValid()) throw new ArgumentException("A scene with the name '" + sceneName + "' already exists.");
            var d = new SceneData { name = sceneName, path = "", isLoaded = true };
            s_Scenes.Add(d);
            return new Scene(d);
        }

        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            if (go == null) throw new ArgumentException("The GameObject is null.");
            if (scene.data == null || !scene.isLoaded) throw new ArgumentException("Scene is not loaded or invalid.");
            if (go.transform.parent != null) throw new ArgumentException("Gameobject is not a root in a scene");
            MoveRoot(go, scene.data);
        }

        // ---- loading ----
        sealed class LoadOp : AsyncOperation
        {
            internal SceneData scene;
            internal LoadSceneMode mode;
            internal override bool Tick()
            {
                m_Progress = 0.9f;
                return allowSceneActivation;
            }
            internal override void OnComplete() { FinishLoad(this); }
        }
        static readonly List<LoadOp> s_Pending = new List<LoadOp>();
        public static void LoadScene(string sceneName, LoadSceneMode mode) { StartLoad(sceneName, -1, mode); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { StartLoad(null, sceneBuildIndex, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return StartLoad(sceneName, -1, mode); }

        static AsyncOperation StartLoad(string name, int index, LoadSceneMode mode)
        {
            var _ = ActiveData;
            string path;
            if (name == null)
            {
                var build = BuildScenes();
                path = index >= 0 && index < build.Length ? build[index] : null;
                if (path == null) { Debug.LogError("Scene with build index: " + index + " couldn't be loaded because it has not been added to the build settings."); return null; }
            }
            else
            {
                path = ResolvePath(name, out index);
                if (path == null) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded."); return null; }
            }
            // The new scene starts with no objects in this stub, whereas Unity instantiates the
            // objects saved in the scene file.
            var d = new SceneData { name = Path.GetFileNameWithoutExtension(path), path = path, buildIndex = index };
            s_Scenes.Add(d);
            var op = new LoadOp { scene = d, mode = mode };
            s_Pending.Add(op);
            op.Begin();
            return op;
        }

        static void FinishLoad(LoadOp op)
        {
            s_Pending.Remove(op);
            var d = op.scene;
            if (!s_Scenes.Contains(d)) return;
            d.isLoaded = true;
            if (op.mode == LoadSceneMode.Single)
            {
                var old = s_Active;
                s_Active = d;
                foreach (var s in s_Scenes.ToArray()) if (s != d) Unload(s);
                if (activeSceneChanged != null) activeSceneChanged(new Scene(old), new Scene(d));
            }
            if (sceneLoaded != null) sceneLoaded(new Scene(d), op.mode);
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName) { return UnloadAsync(GetSceneByName(sceneName).data); }
        public static AsyncOperation UnloadSceneAsync(Scene scene) { return UnloadAsync(scene.data); }

        static AsyncOperation UnloadAsync(SceneData d)
        {
            if (d == null || !s_Scenes.Contains(d)) { Debug.LogError("Scene to unload is invalid"); return null; }
            int loaded = 0;
            foreach (var s in s_Scenes) if (s.isLoaded) loaded++;
            if (d.isLoaded && loaded <= 1) { Debug.LogError("Unloading the last loaded scene is not supported"); return null; }
            foreach (var op in s_Pending.ToArray()) if (op.scene == d) { s_Pending.Remove(op); s_Scenes.Remove(d); op.Complete(); }
            Unload(d);
            var r = new AsyncOperation();
            r.Begin();
            return r;
        }

        static void Unload(SceneData d)
        {
            foreach (var go in d.roots.ToArray()) if (!go.m_Destroyed) go.DestroyNow();
            d.roots.Clear();
            bool wasLoaded = d.isLoaded;
            d.isLoaded = false;
            s_Scenes.Remove(d);
            if (s_Active == d)
            {
                s_Active = null;
                foreach (var s in s_Scenes) if (s.isLoaded) { s_Active = s; break; }
                if (s_Active != null && activeSceneChanged != null) activeSceneChanged(new Scene(d), new Scene(s_Active));
            }
            if (wasLoaded && sceneUnloaded != null) sceneUnloaded(new Scene(d));
        }
    }
}
