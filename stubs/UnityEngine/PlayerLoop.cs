// Stand-in for the engine's player loop (UnityEngine): the frame the host runs, component lifecycle and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static bool s_InFrame, s_QuitRequested, s_Quitted;
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();

        // Hooks for engine parts that run per frame (input, directors, async work).
        internal static event Action OnFrameStart, OnUpdate, OnLateUpdate, OnEndOfFrame;

        public static bool Quitted { get { return s_Quitted; } }

        public static void Frame()
        {
            if (s_Quitted) return;
            s_InFrame = true;
            try
            {
                Time.BeginFrame();
                if (OnFrameStart != null) OnFrameStart();
                AsyncOperation.TickAll();
                Lifecycle.FlushStarts();
                int steps = 0;
                // At most 16 fixed steps run per frame, whatever time remains. Unity limits
                // catch-up by Time.maximumDeltaTime rather than by a step count.
                while (Time.timeScale > 0f && Time.s_NextFixed <= Time.time && steps++ < 16)
                {
                    Time.BeginFixed();
                    Lifecycle.CallAll("FixedUpdate");
                    Time.EndFixed();
                }
                Lifecycle.FlushStarts();
                Lifecycle.CallAll("Update");
                if (OnUpdate != null) OnUpdate();
                Coroutines.Resume();
                Lifecycle.FlushStarts();
                Lifecycle.CallAll("LateUpdate");
                if (OnLateUpdate != null) OnLateUpdate();
                foreach (var cam in System.Linq.Enumerable.OrderBy(Camera.allCameras, c => c.depth))
                    if (cam.isActiveAndEnabled) CameraRender.Render(cam);
                GUI.drawnTexts.Clear();
                // OnGUI runs once per frame with no event processing. Unity calls OnGUI several
                // times per frame, once for each GUI event such as layout and repaint.
                Lifecycle.CallAll("OnGUI");
                if (OnEndOfFrame != null) OnEndOfFrame();
                // Objects destroyed during Update or LateUpdate are removed only here, after
                // cameras have rendered and OnGUI has run. In Unity, destruction always happens
                // before rendering.
                ProcessDestroys();
                Input.EndFrame();
            }
            finally { s_InFrame = false; }
            if (s_QuitRequested) DoQuit();
        }

        public static void SendPause(bool paused)
        {
            foreach (var mb in Lifecycle.Snapshot())
                if (mb.m_Awoken && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) Lifecycle.Call(mb, "OnApplicationPause", paused);
        }

        internal static void RequestQuit()
        {
            if (s_Quitted) return;
            s_QuitRequested = true;
            if (!s_InFrame) DoQuit();
        }

        static void DoQuit()
        {
            s_QuitRequested = false;
            s_Quitted = true;
            foreach (var mb in Lifecycle.Snapshot())
                if (mb.m_Awoken && !mb.m_Destroyed) Lifecycle.Call(mb, "OnApplicationQuit");
            PlayerPrefs.Flush();
            DestroyAllSceneObjects();
        }

        static void DestroyAllSceneObjects()
        {
            foreach (var root in SceneManagement.SceneManager.AllRoots())
                if (!root.m_Destroyed) root.DestroyNow();
        }

        public static void Reset()
        {
            DestroyAllSceneObjects();
            foreach (var o in Object.LiveObjects()) o.MarkDestroyed();
            Lifecycle.Clear();
            Coroutines.Clear();
            s_Destroys.Clear();
            AsyncOperation.ClearAll();
            SceneManagement.SceneManager.ResetAll();
            AssetBundle.ResetAll();
            Resources.ResetAll();
            PlayerPrefs.Forget();
            Time.Reset();
            Application.ResetAll();
            Input.Reset();
            Handheld.Reset();
            Profiling.Profiler.openSamples.Clear();
            s_Quitted = s_QuitRequested = false;
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            if (t <= 0f) obj.m_DestroyQueued = true;
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, t)));
        }

        static void ProcessDestroys()
        {
            if (s_Destroys.Count == 0) return;
            var due = new List<Object>();
            for (int i = 0; i < s_Destroys.Count; i++)
                if (s_Destroys[i].Value <= Time.time) { due.Add(s_Destroys[i].Key); s_Destroys.RemoveAt(i--); }
            foreach (var o in due) if (!o.m_Destroyed) o.DestroyNow();
        }
    }

    internal static class Lifecycle
    {
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_StartQueue = new List<MonoBehaviour>();

        internal static void Clear() { s_Behaviours.Clear(); s_StartQueue.Clear(); }
        internal static MonoBehaviour[] Snapshot() { return s_Behaviours.ToArray(); }

        internal static void Call(MonoBehaviour mb, string message, params object[] args)
        {
            var m = Messages.Find(mb.GetType(), message, args == null ? 0 : args.Length);
            if (m != null) Messages.Invoke(m, mb, args);
        }

        internal static void CallAll(string message)
        {
            foreach (var mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.m_Started || !mb.m_Enabled || !mb.m_GameObject.activeInHierarchy) continue;
                var m = Messages.Find(mb.GetType(), message, 0);
                if (m != null) Messages.Invoke(m, mb, null);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null) return;
            s_Behaviours.Add(mb);
            if (c.m_GameObject.activeInHierarchy) Activate(mb);
        }

        internal static void Register(MonoBehaviour mb) { s_Behaviours.Add(mb); }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (mb.m_Destroyed || !mb.m_Enabled || mb.m_OnEnableSent || !mb.m_GameObject.activeInHierarchy) return;
            mb.m_OnEnableSent = true;
            Call(mb, "OnEnable");
            if (!mb.m_Started && !mb.m_StartQueued) { mb.m_StartQueued = true; s_StartQueue.Add(mb); }
        }

        static void Deactivate(MonoBehaviour mb)
        {
            if (!mb.m_OnEnableSent) return;
            mb.m_OnEnableSent = false;
            Call(mb, "OnDisable");
        }

        internal static void FlushStarts()
        {
            for (int guard = 0; s_StartQueue.Count > 0 && guard < 100; guard++)
            {
                var batch = s_StartQueue.ToArray();
                s_StartQueue.Clear();
                foreach (var mb in batch)
                {
                    mb.m_StartQueued = false;
                    if (mb.m_Destroyed || mb.m_Started || !mb.m_Enabled || !mb.m_GameObject.activeInHierarchy) continue;
                    mb.m_Started = true;
                    var m = Messages.Find(mb.GetType(), "Start", 0);
                    if (m == null) continue;
                    var r = Messages.Invoke(m, mb, null) as IEnumerator;
                    if (r != null && !mb.m_Destroyed) Coroutines.Start(mb, r, "Start");
                }
            }
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            foreach (var c in go.m_Components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                if (active) { if (go.activeInHierarchy) Activate(mb); }
                else { Deactivate(mb); Coroutines.Stop(mb, x => true); }
            }
            foreach (var ch in go.m_Transform.m_Children.ToArray())
                if (!ch.m_Destroyed && ch.m_GameObject.m_ActiveSelf) HierarchyActiveChanged(ch.m_GameObject, active);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            var mb = b as MonoBehaviour;
            if (mb == null || !mb.m_Awoken || mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled) Activate(mb); else Deactivate(mb);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_Dying) return;
            c.m_Dying = true;
            var mb = c as MonoBehaviour;
            if (mb != null)
            {
                Deactivate(mb);
                Coroutines.Stop(mb, x => true);
                if (mb.m_Awoken) Call(mb, "OnDestroy");
                s_Behaviours.Remove(mb);
            }
            if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
            c.MarkDestroyed();
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_Dying) return;
            if (go.activeInHierarchy) DeactivateTree(go);
            DestroyTree(go);
            var t = go.m_Transform;
            if (t.m_Parent != null) t.m_Parent.m_Children.Remove(t);
            else if (go.m_Scene != null) go.m_Scene.roots.Remove(go);
        }

        static void DeactivateTree(GameObject go)
        {
            foreach (var c in go.m_Components.ToArray()) { var mb = c as MonoBehaviour; if (mb != null && !mb.m_Destroyed) Deactivate(mb); }
            foreach (var ch in go.m_Transform.m_Children.ToArray()) if (ch.m_GameObject.m_ActiveSelf) DeactivateTree(ch.m_GameObject);
        }

        static void DestroyTree(GameObject go)
        {
            if (go.m_Dying) return;
            go.m_Dying = true;
            foreach (var c in go.m_Components.ToArray()) if (!(c is Transform)) DestroyComponent(c);
            foreach (var ch in go.m_Transform.m_Children.ToArray()) DestroyTree(ch.m_GameObject);
            go.MarkDestroyed();
            go.m_Transform.MarkDestroyed();
        }
    }

    internal static class Messages
    {
        static readonly Dictionary<string, MethodInfo> s_Cache = new Dictionary<string, MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int argc)
        {
            var key = type.AssemblyQualifiedName + ":" + name + ":" + argc;
            MethodInfo m;
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue(key, out m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                    foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length == argc) { m = mi; break; }
                s_Cache[key] = m;
            }
            return m;
        }

        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        internal static bool SendTo(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy) return false;
            bool got = false;
            foreach (var c in go.m_Components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                var m1 = Find(mb.GetType(), name, 1);
                if (m1 != null && (value == null ? !m1.GetParameters()[0].ParameterType.IsValueType : m1.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
                { Invoke(m1, mb, new[] { value }); got = true; continue; }
                var m0 = Find(mb.GetType(), name, 0);
                if (m0 != null) { Invoke(m0, mb, null); got = true; }
            }
            return got;
        }
    }
}
