// Stand-in for the engine's ScriptableObject (UnityEngine): plain data assets created by CreateInstance or loaded from bundles.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public ScriptableObject() { }
        public static ScriptableObject CreateInstance(Type type)
        {
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("Instance of " + (type == null ? "null" : type.Name) + " couldn't be created because it is not a ScriptableObject.");
                return null;
            }
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Awaken(so);
            return so;
        }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        internal static void Awaken(ScriptableObject so)
        {
            var m = Messages.Find(so.GetType(), "Awake", 0);
            if (m != null) Messages.Invoke(m, so, null);
            m = Messages.Find(so.GetType(), "OnEnable", 0);
            if (m != null && !so.m_Destroyed) Messages.Invoke(m, so, null);
        }

        internal override void DestroyNow()
        {
            if (m_Dying) return;
            m_Dying = true;
            foreach (var message in new[] { "OnDisable", "OnDestroy" })
            {
                var m = Messages.Find(GetType(), message, 0);
                if (m != null) Messages.Invoke(m, this, null);
            }
            MarkDestroyed();
        }
    }
}
