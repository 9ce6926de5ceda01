// Stand-in for the engine's Component, Behaviour and MonoBehaviour (UnityEngine): coroutines, messages.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        [ThreadStatic] static GameObject s_Pending;
        internal GameObject m_GameObject;

        public Component() { m_GameObject = s_Pending; s_Pending = null; }

        internal static Component Create(Type type, GameObject go)
        {
            s_Pending = go;
            try
            {
                var c = (Component)Activator.CreateInstance(type, true);
                c.m_GameObject = go;
                return c;
            }
            finally { s_Pending = null; }
        }

        internal override string GetName() { return m_GameObject != null ? m_GameObject.GetName() : base.GetName(); }
        internal override void SetName(string value) { if (m_GameObject != null) m_GameObject.SetName(value); else base.SetName(value); }

        public GameObject gameObject { get { ThrowIfDestroyed(); return m_GameObject; } }
        public Transform transform { get { ThrowIfDestroyed(); return m_GameObject.m_Transform; } }
        public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponentInParent(Type t) { return gameObject.GetComponentInParent(t); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public Component[] GetComponentsInParent(Type t, bool includeInactive) { return gameObject.GetComponentsInParent(t, includeInactive); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return gameObject.GetComponentsInParent<T>(includeInactive); }

        internal override void DestroyNow() { Lifecycle.DestroyComponent(this); }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                Lifecycle.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return !m_Destroyed && m_Enabled && m_GameObject.activeInHierarchy; } }
    }

    /// <summary>
    /// Unlike Unity's MonoBehaviour, this one has no StopAllCoroutines, Invoke, InvokeRepeating or
    /// CancelInvoke.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started, m_OnEnableSent, m_StartQueued;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!CanStart()) return null;
            return Coroutines.Start(this, routine, null);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            if (!CanStart()) return null;
            var m = Messages.Find(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = m.Invoke(this, value == null ? null : new[] { value }) as IEnumerator;
            return e == null ? null : Coroutines.Start(this, e, methodName);
        }

        bool CanStart()
        {
            ThrowIfDestroyed();
            if (!m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return false;
            }
            return true;
        }

        public void StopCoroutine(IEnumerator routine) { if (routine != null) Coroutines.Stop(this, c => c.m_Routine == routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) Coroutines.Stop(this, c => c == routine); }
        public void StopCoroutine(string methodName) { Coroutines.Stop(this, c => c.m_MethodName == methodName); }
    }
}
