// Stand-in for the engine's Object (UnityEngine): names, ids, Instantiate (deep copy), Destroy, null semantics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// No flag values are defined in this stub; Unity's HideFlags has None, HideInHierarchy,
    /// DontSave and others. The hideFlags property here only stores whatever value is assigned.
    /// </summary>
    [Flags]
    public enum HideFlags { }

    public class Object
    {
        static int s_NextId;
        internal static readonly Dictionary<int, WeakReference<Object>> s_Live = new Dictionary<int, WeakReference<Object>>();
        internal int m_InstanceID;
        internal bool m_Destroyed;
        internal bool m_DestroyQueued, m_Dying;
        string m_Name = "";

        public Object() { Register(); }

        internal void Register()
        {
            lock (s_Live)
            {
                m_InstanceID = --s_NextId;
                s_Live[m_InstanceID] = new WeakReference<Object>(this);
            }
        }

        public string name
        {
            get { ThrowIfDestroyed(); return GetName(); }
            set { ThrowIfDestroyed(); SetName(value ?? ""); }
        }
        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        internal void ThrowIfDestroyed()
        {
            if (m_Destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
        }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            var o = other as Object;
            return !ReferenceEquals(o, null) && this == o;
        }
        public override int GetHashCode() { return m_InstanceID; }
        public override string ToString() { return IsNull(this) ? "null" : GetName() + " (" + GetType().FullName + ")"; }

        internal static IEnumerable<Object> LiveObjects()
        {
            var list = new List<Object>();
            lock (s_Live)
            {
                var dead = new List<int>();
                foreach (var kv in s_Live)
                {
                    Object o;
                    if (kv.Value.TryGetTarget(out o) && !o.m_Destroyed) list.Add(o); else dead.Add(kv.Key);
                }
                foreach (var k in dead) s_Live.Remove(k);
            }
            list.Sort((a, b) => b.m_InstanceID.CompareTo(a.m_InstanceID));
            return list;
        }

        // ---- Instantiate ----
        public static Object Instantiate(Object original) { return Clone(original, null, null, null, false); }
        public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, null, null, false); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Clone(original, parent, position, rotation, true); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null, null, false); }

        static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation, bool worldSpace)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return ObjectCloner.Clone(original, parent, position, rotation, worldSpace);
        }

        // ---- Destroy ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            PlayerLoop.QueueDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored in this stub, so any object is destroyed at once; Unity
        /// refuses to destroy an asset unless this argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }

        internal virtual void DestroyNow() { MarkDestroyed(); }

        internal void MarkDestroyed()
        {
            m_Destroyed = true;
            lock (s_Live) s_Live.Remove(m_InstanceID);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go == null) return;
            if (go.m_Transform.m_Parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            SceneManagement.SceneManager.MoveToDontDestroy(go);
        }

        // ---- Find ----
        public static Object[] FindObjectsOfType(Type type) { return FindObjects(type, false); }

        internal static Object[] FindObjects(Type type, bool includeInactive, bool all = false)
        {
            var found = new List<Object>();
            foreach (var o in LiveObjects())
            {
                if (!type.IsInstanceOfType(o) || o.m_DestroyQueued && !all) continue;
                if (!all)
                {
                    GameObject go = o as GameObject ?? (o is Component ? ((Component)o).gameObject : null);
                    if (go == null || go.m_Scene == null) continue;
                    if (!includeInactive && !go.activeInHierarchy) continue;
                    if (!includeInactive && o is Behaviour && !((Behaviour)o).enabled) continue;
                }
                found.Add(o);
            }
            var arr = (Object[])Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) arr[i] = found[i];
            return arr;
        }
    }

    // Instantiate: copies a GameObject hierarchy (or another object) the way the engine's serializer does: serialized
    // fields of scripts, all fields of engine types; references inside the copied hierarchy point to the copies.
    internal static class ObjectCloner
    {
        static readonly Assembly s_Engine = typeof(Object).Assembly;

        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation, bool worldSpace)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).m_GameObject : null);
            if (srcGo == null)
            {
                var c = (Object)Activator.CreateInstance(original.GetType(), true);
                map[original] = c;
                CopyFields(original, c, map);
                c.name = original.name + "(Clone)";
                var so = c as ScriptableObject;
                if (so != null) ScriptableObject.Awaken(so);
                return c;
            }
            var root = Build(srcGo, null, map);
            root.SetName(srcGo.GetName() + "(Clone)");
            foreach (var kv in new List<KeyValuePair<object, object>>(map))
                if (kv.Key is Component) CopyComponent((Component)kv.Key, (Component)kv.Value, map);
            var rt = root.m_Transform;
            if (parent != null && !parent.m_Destroyed)
            {
                rt.m_Parent = parent;
                parent.m_Children.Add(rt);
                rt.SetSceneRecursive(parent.m_GameObject.m_Scene);
                if (worldSpace && !position.HasValue)
                {
                    var st = srcGo.m_Transform;
                    rt.rotation = st.rotation;
                    rt.position = st.position;
                }
            }
            else
            {
                var scene = SceneManagement.SceneManager.ActiveData;
                rt.SetSceneRecursive(scene);
                scene.roots.Add(root);
            }
            if (position.HasValue) rt.position = position.Value;
            if (rotation.HasValue) rt.rotation = rotation.Value;
            foreach (var v in map.Values) { var mb = v as MonoBehaviour; if (mb != null) Lifecycle.Register(mb); }
            if (root.activeInHierarchy) Lifecycle.HierarchyActiveChanged(root, true);
            return (Object)map[original];
        }

        static GameObject Build(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(src.GetName(), true);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.layer = src.layer;
            go.tag = src.tag;
            go.isStatic = src.isStatic;
            go.hideFlags = src.hideFlags;
            if (src.m_Transform.GetType() != typeof(Transform)) go.m_Transform.ReplaceWith(src.m_Transform.GetType());
            map[src] = go;
            map[src.m_Transform] = go.m_Transform;
            foreach (var c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var nc = Component.Create(c.GetType(), go);
                go.m_Components.Add(nc);
                map[c] = nc;
            }
            if (parent != null) { go.m_Transform.m_Parent = parent; parent.m_Children.Add(go.m_Transform); }
            foreach (var ch in src.m_Transform.m_Children) if (!ch.m_Destroyed) Build(ch.m_GameObject, go.m_Transform, map);
            return go;
        }

        static void CopyComponent(Component src, Component dst, Dictionary<object, object> map)
        {
            var st = src as Transform;
            if (st != null)
            {
                var dt = (Transform)dst;
                dt.m_LocalPosition = st.m_LocalPosition; dt.m_LocalRotation = st.m_LocalRotation; dt.m_LocalScale = st.m_LocalScale;
            }
            var sb = src as Behaviour;
            if (sb != null) ((Behaviour)dst).m_Enabled = sb.m_Enabled;
            CopyFields(src, dst, map);
        }

        static bool IsBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(Transform) || t == typeof(ScriptableObject) || t == typeof(object);
        }

        internal static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && !IsBase(t); t = t.BaseType)
            {
                bool engine = t.Assembly == s_Engine;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!engine && !IsSerialized(f)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, engine));
                }
            }
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            return IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericTypeDefinition) return false;
            if (t.Assembly == s_Engine) return true;
            if (t.IsGenericType) return false;
            return (t.Attributes & TypeAttributes.Serializable) != 0;
        }

        static object CopyValue(object v, Dictionary<object, object> map, bool shallow)
        {
            // A null stays null in this stub; Unity's serializer gives a null script field of a
            // serializable class type a new instance, and a null array or List field an empty one.
            if (v == null) return null;
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is Delegate) return v;
            var o = v as Object;
            if (!ReferenceEquals(o, null)) { object m; return map.TryGetValue(o, out m) ? m : v; }
            if (t.IsValueType) return v;
            var a = v as Array;
            if (a != null)
            {
                if (a.Rank != 1) return v;
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, shallow), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var src = (IList)v;
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in src) nl.Add(CopyValue(e, map, shallow));
                return nl;
            }
            if (shallow || !IsSerializableType(t)) return v;
            object done;
            // The map gives an object reached twice a single copy, so shared or cyclic references
            // stay shared in the clone. Unity's serializer stores plain serializable classes
            // inline, so each field gets its own separate copy.
            if (map.TryGetValue(v, out done)) return done;
            var copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null) copy = ctor.Invoke(null);
            map[v] = copy;
            CopyFields(v, copy, map);
            return copy;
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }
}
