// Stand-in for the engine's UnityEvent and UnityAction (UnityEngine.Events): runtime listeners only.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> m_Calls = new List<Delegate>();
        public void RemoveAllListeners() { m_Calls.Clear(); }
        protected void AddCall(Delegate d) { if (d != null) m_Calls.Add(d); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        /// <summary>
        /// There is no RemoveListener, unlike Unity's UnityEvent.
        /// </summary>
        public void AddListener(UnityAction call) { AddCall(call); }
        public void Invoke() { foreach (UnityAction d in m_Calls.ToArray()) d(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddCall(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> d in m_Calls.ToArray()) d(arg0); }
    }
}
