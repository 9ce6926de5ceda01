// Stand-in for the engine's GameObject (UnityEngine): components, activation, find, messages, scene membership.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal SceneData m_Scene;
        int m_Layer;
        string m_Tag = "Untagged";

        public GameObject(string name) : this(name, null) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Type tt = typeof(Transform);
            if (components != null) foreach (var c in components) if (typeof(Transform).IsAssignableFrom(c)) tt = c;
            m_Transform = (Transform)Component.Create(tt, this);
            m_Components.Add(m_Transform);
            m_Scene = SceneManager.ActiveData;
            m_Scene.roots.Add(this);
            if (components != null) foreach (var c in components) if (!typeof(Transform).IsAssignableFrom(c)) AddComponent(c);
        }

        internal GameObject(string name, bool detached)
        {
            this.name = name;
            m_Transform = (Transform)Component.Create(typeof(Transform), this);
            m_Components.Add(m_Transform);
        }

        public Transform transform { get { ThrowIfDestroyed(); return m_Transform; } }
        public int layer
        {
            get { return m_Layer; }
            set { if (value < 0 || value > 31) throw new ArgumentException("A game object can only be in one layer. The layer needs to be in the range [0...31]"); m_Layer = value; }
        }
        /// <summary>
        /// Any string is accepted as a tag here, and CompareTag just compares strings, whereas
        /// Unity reports an error when a tag is not defined in the project's tag manager.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
        public bool CompareTag(string tag) { return m_Tag == tag; }
        public bool isStatic { get; set; }
        public Scene scene { get { return m_Scene != null ? new Scene(m_Scene) : default(Scene); } }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || m_Scene == null) return false;
                for (var t = m_Transform; t != null; t = t.m_Parent) if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            ThrowIfDestroyed();
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (was != now) Lifecycle.HierarchyActiveChanged(this, now);
        }

        // ---- components ----
        public Component AddComponent(Type componentType)
        {
            ThrowIfDestroyed();
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type");
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType.IsInstanceOfType(m_Transform)) return null;
                return m_Transform.ReplaceWith(componentType);
            }
            if (Attribute.IsDefined(componentType, typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
            {
                Debug.LogWarning("Can't add component '" + componentType.Name + "' to " + name + " because such a component is already added to the game object!");
                return null;
            }
            var c = Component.Create(componentType, this);
            m_Components.Add(c);
            Lifecycle.ComponentAdded(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (var c in m_Components) if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public void GetComponents(Type type, List<Component> results)
        {
            results.Clear();
            foreach (var c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) results.Add(c);
        }
        public T[] GetComponents<T>() { var l = new List<T>(); GetComponents(l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (var c in m_Components) if (!c.m_Destroyed && c is T) results.Add((T)(object)c);
        }

        public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }
        public Component GetComponentInParent(Type type, bool includeInactive)
        {
            var l = new List<Component>();
            Collect(type, includeInactive, false, l, true);
            return l.Count > 0 ? l[0] : null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T), false); }
        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            var l = new List<Component>();
            Collect(type, includeInactive, false, l, false);
            return l.ToArray();
        }
        public T[] GetComponentsInParent<T>(bool includeInactive) { var l = new List<T>(); GetComponentsInParent(includeInactive, l); return l.ToArray(); }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            var l = new List<Component>();
            Collect(typeof(T), includeInactive, false, l, false);
            results.Clear();
            foreach (var c in l) results.Add((T)(object)c);
        }

        internal void Collect(Type type, bool includeInactive, bool down, List<Component> into, bool first)
        {
            if (down)
            {
                if (!includeInactive && !activeInHierarchy) return;
                foreach (var c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) { into.Add(c); if (first) return; }
                foreach (var ch in m_Transform.m_Children.ToArray())
                {
                    ch.m_GameObject.Collect(type, includeInactive, true, into, first);
                    if (first && into.Count > 0) return;
                }
            }
            else
            {
                for (var t = m_Transform; t != null; t = t.m_Parent)
                {
                    var go = t.m_GameObject;
                    if (!includeInactive && !go.activeInHierarchy) continue;
                    foreach (var c in go.m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) { into.Add(c); if (first) return; }
                }
            }
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool got = Messages.SendTo(this, methodName, value);
            if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool got = Broadcast(this, methodName, parameter);
            if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        static bool Broadcast(GameObject go, string methodName, object parameter)
        {
            bool got = Messages.SendTo(go, methodName, parameter);
            foreach (var ch in go.m_Transform.m_Children.ToArray()) got |= Broadcast(ch.m_GameObject, methodName, parameter);
            return got;
        }

        // ---- find ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rooted = name.StartsWith("/");
            var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (var root in SceneManager.AllRoots())
            {
                var r = FindIn(root, parts[0], parts.Length > 1 ? parts[1] : null, rooted);
                if (r != null) return r;
            }
            return null;
        }
        static GameObject FindIn(GameObject go, string first, string rest, bool rootOnly)
        {
            if (!go.m_ActiveSelf) return null;
            if (go.name == first)
            {
                if (rest == null) return go;
                var t = go.m_Transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            if (rootOnly) return null;
            foreach (var ch in go.m_Transform.m_Children.ToArray())
            {
                var r = FindIn(ch.m_GameObject, first, rest, false);
                if (r != null) return r;
            }
            return null;
        }

        internal override void DestroyNow() { Lifecycle.DestroyGameObject(this); }
    }
}
