/*
 * Gathers static helpers for Unity objects: converting between objects, transforms and
 * GameObjects, building and searching hierarchies, cloning now or across frames, destroying,
 * snapshotting transforms, syncing layers and copying components by reflection. Several helpers
 * share static state that the static constructor sets up: the snapshot map, the component list,
 * the two breadth-first search lists and the per-type property ignore lists. None of these are
 * locked, so callers are expected to stay on Unity's main thread. Async cloning packs its
 * arguments into one object array, and AssetHandleCloneAsyncImpl hands that same array on to
 * CloneAsyncImpl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using UnityEngine;
using UnityEngine.AI;

namespace LauncherManager.Helpers
{
    public static class UObjectHelper
    {
        /// <summary>
        /// Cached type used by CopyComponent to decide when a property gets an approximate float
        /// comparison.
        /// </summary>
        private static readonly Type floatType;

        /// <summary>
        /// One saved set of position, rotation and scale. Depending on which Begin call stored it,
        /// it holds local or world values.
        /// </summary>
        private struct TransformData
        {
            public Vector3 pos;
            public Quaternion rot;
            public Vector3 scale;
        }
        private static Transform tempTransform = null;
        /// <summary>
        /// Lazily creates a GameObject named "Temporary" that survives scene loads. Returns null
        /// outside play mode. Because of Unity's overloaded null check, the object is created again
        /// if the cached one was destroyed.
        /// </summary>
        public static Transform TempTransform
        {
            get
            {
                if (!Application.isPlaying) return null;

                if (tempTransform == null)
                {
                    GameObject go = new GameObject("Temporary");
                    tempTransform = go.transform;
                    UnityEngine.Object.DontDestroyOnLoad(go);
                }
                return tempTransform;
            }
        }

        /// <summary>
        /// Kept as a field so every UniqueName call passes the same delegate instance to
        /// StringHelper.
        /// </summary>
        private static Func<UnityEngine.Object, string> objectUniqueName;

        /// <summary>
        /// Lists, by exact component type, the properties CopyComponent must not copy. Lookup uses
        /// the concrete type, so a subclass of Animator does not inherit Animator's entries.
        /// </summary>
        private static Dictionary<Type, List<string>> ignoreProperties;
        /// <summary>
        /// Snapshots from BeginKeepLocal and BeginKeepWorld, keyed by transform. A transform can
        /// hold only one entry at a time, whether local or world.
        /// </summary>
        private static Dictionary<Transform, TransformData> keepDataMap;

        static UObjectHelper()
        {
            floatType = typeof(float);
            objectUniqueName = ObjectUniqueName;
            ignoreProperties = new Dictionary<Type, List<string>>();
            keepDataMap = new Dictionary<Transform, TransformData>();
            componentListCache = new List<Component>();
            searchingList = new List<Transform>();
            waittingList = new List<Transform>();

            ignoreProperties = new Dictionary<Type, List<string>>();

            // Animator and NavMeshAgent properties skipped during reflective copying.
            List<string> animatorProps = new List<string>();
            animatorProps.Add("playbackTime");
            animatorProps.Add("bodyPosition");
            animatorProps.Add("bodyRotation");
            ignoreProperties.Add(typeof(Animator), animatorProps);

            List<string> agentProps = new List<string>();
            agentProps.Add("path");
            agentProps.Add("destination");
            ignoreProperties.Add(typeof(NavMeshAgent), agentProps);
        }

        /// <summary>
        /// Maps a GameObject to itself and a Transform or other Component to its owning GameObject.
        /// Anything else, such as a material or mesh, gives null.
        /// </summary>
        public static GameObject GetGameObject(this UnityEngine.Object uObject)
        {
            if (uObject is GameObject)
                return uObject as GameObject;
            else if (uObject is Transform)
                return (uObject as Transform).gameObject;
            else if (uObject is Component)
                return (uObject as Component).gameObject;
            return null;
        }

        /// <summary>
        /// Like GetGameObject, but resolves to the Transform. Other object types give null.
        /// </summary>
        public static Transform GetTransform(this UnityEngine.Object uObject)
        {
            if (uObject is Transform)
                return uObject as Transform;
            else if (uObject is GameObject)
                return (uObject as GameObject).transform;
            else if (uObject is Component)
                return (uObject as Component).transform;
            return null;
        }

        public static Transform MakeChild(string name)
        {
            return MakeChild(null, name);
        }

        /// <summary>
        /// Returns an existing object at the path, or creates whatever is missing along it. With a
        /// null parent, the lookup starts from the scene roots.
        /// </summary>
        public static Transform MakeChild(Transform transform, string name)
        {
            if (transform == null)
            {
                // A fast path for when the full name already exists. GameObject.Find only finds
                // active objects.
                GameObject goFind = GameObject.Find(name);
                if (goFind != null)
                    return goFind.transform;
            }
            else
            {
                Transform child = transform.Find(name);
                if (child != null)
                    return child;
            }

            // Walks the slash-separated path one segment at a time. For example, "UI/Panel" under
            // parent P finds or creates P/UI and then P/UI/Panel, and returns Panel.
            Transform retTrans = transform;
            string[] allPaths = name.Split('/');
            for (int i = 0; i < allPaths.Length; i++)
            {
                string path = allPaths[i];
                if (retTrans == null)
                {
                    // With no parent yet, the first segment is matched by name through
                    // GameObject.Find, so it may resolve to any active object of that name. If
                    // none exists, it is created at the scene root.
                    GameObject go = GameObject.Find(path);
                    if (go == null) go = new GameObject(path);

                    retTrans = go.transform;
                }
                else
                {
                    Transform child = retTrans.Find(path);
                    if (child == null)
                    {
                        child = new GameObject(path).transform;
                        // Parents the new child with keepWorld false, so it keeps its default
                        // local values under its parent.
                        AttachChild(retTrans, child);
                    }

                    retTrans = child;
                }
            }

            return retTrans;
        }

        public static UnityEngine.Object Clone(UnityEngine.Object original)
        {
            return UnityEngine.Object.Instantiate(original);
        }

        public static T Clone<T>(T original) where T : UnityEngine.Object
        {
            return UnityEngine.Object.Instantiate(original);
        }

        public static UnityEngine.Object Clone(UnityEngine.Object original, Transform parent)
        {
            return UnityEngine.Object.Instantiate(original, parent);
        }

        public static UnityEngine.Object Clone(UnityEngine.Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return UnityEngine.Object.Instantiate(original, position, rotation, parent);
        }

        /// <summary>
        /// Instantiates synchronously, count times. A count of zero gives an empty array, and a
        /// negative count makes the array allocation throw.
        /// </summary>
        public static UnityEngine.Object[] Clone(UnityEngine.Object original, int count)
        {
            UnityEngine.Object[] objs = new UnityEngine.Object[count];
            for (int i = 0; i < count; i++)
            {
                objs[i] = Clone(original);
            }
            return objs;
        }

        public static T[] Clone<T>(T original, int count) where T : UnityEngine.Object
        {
            T[] objs = new T[count];
            for (int i = 0; i < count; i++)
            {
                objs[i] = Clone<T>(original);
            }
            return objs;
        }

        public static CloneHandle CloneAsync(AssetHandle assetHandle)
        {
            return CloneAsync(assetHandle, 1, int.MaxValue, null);
        }

        public static CloneHandle CloneAsync(AssetHandle assetHandle, int count)
        {
            return CloneAsync(assetHandle, count, int.MaxValue, null);
        }

        public static CloneHandle CloneAsync(AssetHandle assetHandle, int count, int concurrent)
        {
            return CloneAsync(assetHandle, count, concurrent, null);
        }

        public static CloneHandle CloneAsync(AssetHandle assetHandle, int count, Action<UnityEngine.Object, object[]> callback, params object[] userDatas)
        {
            return CloneAsync(assetHandle, count, int.MaxValue, callback, userDatas);
        }

        /// <summary>
        /// Waits for the asset handle to finish loading, then clones its asset as the Object
        /// overload does. The handle is made to depend on both the coroutine and the asset handle.
        /// </summary>
        public static CloneHandle CloneAsync(AssetHandle assetHandle, int count, int concurrent, Action<UnityEngine.Object, object[]> callback, params object[] userDatas)
        {
            CloneHandle handle = new CloneHandle();

            // A null asset handle or a non-positive count completes the handle at once. Instances
            // is never assigned on this path.
            if (assetHandle == null || count <= 0)
            {
                handle.Complete();
                return handle;
            }

            // Array layout shared with the coroutines: 0 = handle, 1 = asset handle (later the
            // loaded asset), 2 = count, 3 = callback, 4 = user data, 5 = concurrent.
            Coroutine coroutine = Launcher.StartCoroutineE<object[]>(AssetHandleCloneAsyncImpl, new object[] { handle, assetHandle, count, callback, userDatas, concurrent });
            handle.Depend(coroutine);
            handle.Depend(assetHandle);
            return handle;
        }

        public static CloneHandle CloneAsync(UnityEngine.Object original)
        {
            return CloneAsync(original, 1, int.MaxValue, null);
        }

        public static CloneHandle CloneAsync(UnityEngine.Object original, int count)
        {
            return CloneAsync(original, count, int.MaxValue, null);
        }

        public static CloneHandle CloneAsync(UnityEngine.Object original, int count, int concurrent)
        {
            return CloneAsync(original, count, concurrent, null);
        }

        public static CloneHandle CloneAsync(UnityEngine.Object original, int count, Action<UnityEngine.Object, object[]> callback, params object[] userDatas)
        {
            return CloneAsync(original, count, int.MaxValue, callback, userDatas);
        }

        /// <summary>
        /// Spreads count clones across frames, making at most concurrent per frame. The default of
        /// int.MaxValue does them all in one frame.
        /// </summary>
        public static CloneHandle CloneAsync(UnityEngine.Object original, int count, int concurrent, Action<UnityEngine.Object, object[]> callback, params object[] userDatas)
        {
            CloneHandle handle = new CloneHandle();

            if (original == null || count <= 0)
            {
                handle.Complete();
                return handle;
            }

            Coroutine coroutine = Launcher.StartCoroutineE<object[]>(CloneAsyncImpl, new object[] { handle, original, count, callback, userDatas, concurrent });
            handle.Depend(coroutine);
            return handle;
        }

        /// <summary>
        /// Destroys a Transform by destroying its GameObject, since a Transform component cannot be
        /// removed on its own.
        /// </summary>
        public static void Destroy(UnityEngine.Object unityObject)
        {
            if (unityObject == null) return;

            // Object.Destroy cannot be used outside play mode, so editor-time calls destroy
            // immediately instead.
            if (!Application.isPlaying)
            {
                UnityEngine.Object.DestroyImmediate(unityObject is Transform ? ((Transform)unityObject).gameObject : unityObject);
                return;
            }

            if (unityObject is Transform)
            {
                unityObject = ((Transform)unityObject).gameObject;
            }

            UnityEngine.Object.Destroy(unityObject);
        }

        public static void DestroyImmediate(UnityEngine.Object unityObject)
        {
            DestroyImmediate(unityObject, false);
        }

        /// <summary>
        /// Skips any object whose name contains "Prefab", and in that case nothing is destroyed.
        /// allowAssets is passed straight through to Unity.
        /// </summary>
        public static void DestroyImmediate(UnityEngine.Object unityObject, bool allowAssets)
        {
            if (unityObject == null) return;

            if (unityObject is Transform)
            {
                unityObject = ((Transform)unityObject).gameObject;
            }

            if (unityObject.name != null && unityObject.name.IndexOf("Prefab") >= 0)
                return;

            UnityEngine.Object.DestroyImmediate(unityObject, allowAssets);
        }

        /// <summary>
        /// Calls SetActive only when activeSelf would change. Passing null does nothing.
        /// </summary>
        public static void SetActive(GameObject go, bool active)
        {
            if (go != null && go.activeSelf != active)
            {
                go.SetActive(active);
            }
        }

        public static void SetActive(Component comp, bool active)
        {
            if (comp != null && comp.gameObject.activeSelf != active)
            {
                comp.gameObject.SetActive(active);
            }
        }

        public static void AttachChild(Transform parent, Transform child)
        {
            AttachChild(parent, child, false);
        }

        /// <summary>
        /// A null child is ignored. A null parent moves the child to the scene root.
        /// </summary>
        public static void AttachChild(Transform parent, Transform child, bool keepWorld)
        {
            if (child == null)
                return;

            child.SetParent(parent, keepWorld);
        }

        public static void SyncLayer(Transform transform)
        {
            if (transform == null)
                return;
            // The two-argument functor picks the Foreach overload that passes the root along, so
            // every descendant takes the root's layer.
            Foreach(transform, HanleModifyLayer);
        }

        public static void SyncLayer(Transform src, Transform dst)
        {
            if (src == null || dst == null)
                return;
            // Here src is only the layer source: dst and all its descendants take src's layer, and
            // src's own children are never visited.
            Foreach(src, dst, HanleModifyLayer);
        }

        public static void SyncLayer(GameObject gameObject)
        {
            if (gameObject == null)
                return;
            Foreach(gameObject.transform, HanleModifyLayer);
        }

        public static void SyncLayer(GameObject src, GameObject dst)
        {
            if (src == null || dst == null)
                return;
            Foreach(src.transform, dst.transform, HanleModifyLayer);
        }

        /// <summary>
        /// Stores the local position, rotation and scale, to be restored by EndKeepLocal. Returns
        /// false for null, or when the transform already has a snapshot from either Begin method.
        /// </summary>
        public static bool BeginKeepLocal(Transform transform)
        {
            if (transform == null || keepDataMap.ContainsKey(transform))
                return false;

            TransformData transformData = new TransformData();
            transformData.pos = transform.localPosition;
            transformData.rot = transform.localRotation;
            transformData.scale = transform.localScale;
            keepDataMap.Add(transform, transformData);
            return true;
        }

        public static void EndKeepLocal(Transform transform)
        {
            // A null transform throws here, because Dictionary rejects null keys. Removing the
            // entry lets a later Begin call take a new snapshot.
            if (keepDataMap.TryGetValue(transform, out TransformData transformData))
            {
                transform.localPosition = transformData.pos;
                transform.localRotation = transformData.rot;
                transform.localScale = transformData.scale;
                keepDataMap.Remove(transform);
            }
        }

        /// <summary>
        /// Records world position, rotation and lossy scale. Returns false for null or when a
        /// snapshot already exists.
        /// </summary>
        public static bool BeginKeepWorld(Transform transform)
        {
            if (transform == null || keepDataMap.ContainsKey(transform))
                return false;

            TransformData transformData = new TransformData();
            transformData.pos = transform.position;
            transformData.rot = transform.rotation;
            transformData.scale = transform.lossyScale;
            keepDataMap.Add(transform, transformData);
            return true;
        }

        /// <summary>
        /// Writes back world position and rotation, then frees the entry for later Begin calls.
        /// </summary>
        public static void EndKeepWorld(Transform transform)
        {
            if (keepDataMap.TryGetValue(transform, out TransformData transformData))
            {
                transform.position = transformData.pos;
                transform.rotation = transformData.rot;
                keepDataMap.Remove(transform);
            }
        }

        public static void Normalize(GameObject gameObject)
        {
            Normalize(gameObject.transform);
        }

        /// <summary>
        /// Resets the local transform. A RectTransform is also set to stretch over its whole
        /// parent: anchors 0 to 1, zero offsets and size delta, and a centred pivot.
        /// </summary>
        public static void Normalize(Transform transform)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;

            if (transform is RectTransform)
            {
                RectTransform rectTransform = transform as RectTransform;
                // Anchors are set before the offsets, so that zero offsets and sizeDelta apply to
                // the full stretch rectangle.
                rectTransform.anchorMin = Vector2.zero;
                rectTransform.anchorMax = Vector2.one;
                rectTransform.anchoredPosition3D = Vector3.zero;
                rectTransform.anchoredPosition = Vector2.zero;
                rectTransform.offsetMin = Vector2.zero;
                rectTransform.offsetMax = Vector2.zero;
                rectTransform.sizeDelta = Vector2.zero;
                rectTransform.pivot = new Vector2(0.5f, 0.5f);
            }
        }

        /// <summary>
        /// Climbs parent links until it reaches a transform with no parent. A null argument throws
        /// when .parent is read.
        /// </summary>
        public static Transform GetRoot(Transform transform)
        {
            while (true)
            {
                Transform parent = transform.parent;
                if (parent == null)
                    break;
                transform = parent;
            }

            return transform;
        }

        /// <summary>
        /// With no transform, searches the scene through GameObject.Find, which only returns active
        /// objects. Otherwise resolves name relative to transform.
        /// </summary>
        public static Transform FindByPath(Transform transform, string name)
        {
            if (transform == null)
            {
                GameObject go = GameObject.Find(name);
                if (go == null) return null;

                return go.transform;
            }

            return transform.Find(name);
        }

        /// <summary>
        /// Depth-first search. At each level, transform.Find(name) is tried first, so a direct
        /// match is preferred before the search goes into each child in sibling order. Returns null
        /// if nothing matches.
        /// </summary>
        public static Transform FindInChildren(Transform transform, string name)
        {
            if (transform == null)
                return null;

            var find = transform.Find(name);
            if (find != null)
                return find;

            for (int i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i);
                var transData = FindInChildren(child, name);
                if (transData != null)
                    return transData;
            }

            return null;
        }

        /// <summary>
        /// Visits the transform and its descendants depth-first, parent before children. It stops
        /// as soon as the functor returns false, and then returns false. A null start also returns
        /// false.
        /// </summary>
        public static bool Foreach(Transform transform, Func<Transform, bool> functor)
        {
            if (transform == null)
                return false;
            if (!functor(transform))
                return false;
            for (int i = 0; i < transform.childCount; ++i)
            {
                if (!Foreach(transform.GetChild(i), functor))
                    return false;
            }
            return true;
        }

        public static bool Foreach(Transform transform, Func<Transform, Transform, bool> functor)
        {
            return Foreach(transform, transform, functor);
        }

        /// <summary>
        /// Same traversal as the first overload, except that every call gets the same rootTrans
        /// along with the node currently being visited.
        /// </summary>
        private static bool Foreach(Transform rootTrans, Transform child, Func<Transform, Transform, bool> functor)
        {
            if (child == null)
                return false;
            if (!functor(rootTrans, child))
                return false;
            for (int i = 0; i < child.childCount; ++i)
            {
                if (!Foreach(rootTrans, child.GetChild(i), functor))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the GameObject is not in a loaded scene, for example a prefab asset not yet
        /// instantiated. Null gives false.
        /// </summary>
        public static bool IsAsset(GameObject go)
        {
            if (go == null)
                return false;
            return !go.scene.isLoaded;
        }

        public static bool IsAsset(Transform trans)
        {
            if (trans == null)
                return false;
            return IsAsset(trans.gameObject);
        }

        /// <summary>
        /// Delegates to StringHelper, which reads each object's name through objectUniqueName.
        /// </summary>
        public static string UniqueName(UnityEngine.Object[] uObjects, string name)
        {
            return StringHelper.UniqueName(uObjects, name, objectUniqueName);
        }

        public static string UniqueName(List<UnityEngine.Object> uObjects, string name)
        {
            return StringHelper.UniqueName(uObjects, name, objectUniqueName);
        }

        public static T GetComponent<T>(GameObject go) where T : class
        {
            return GetComponent(go, typeof(T)) as T;
        }

        /// <summary>
        /// Fills the shared cache with every component of the requested type and returns the first
        /// non-null one that is assignable. Clearing it first keeps results from an earlier call
        /// out of this one.
        /// </summary>
        public static Component GetComponent(GameObject go, Type type)
        {
            if (go == null || type == null)
                return null;

            componentListCache.Clear();
            go.GetComponents(type, componentListCache);

            for (int i = 0; i < componentListCache.Count; ++i)
            {
                var comp = componentListCache[i];
                if (comp == null)
                    continue;

                if (type.IsAssignableFrom(comp.GetType()))
                    return comp;
            }

            return null;
        }

        private static List<Component> componentListCache;
        /// <summary>
        /// Breadth-first search that includes transform itself. Active state is not checked. It
        /// seeds the shared search list and lets FindFirstInSearchList go through the hierarchy one
        /// level at a time.
        /// </summary>
        public static T GetComponentInChildren<T>(Transform transform) where T : Component
        {
            if (transform == null)
                return default;

            searchingList.Add(transform);
            return FindFirstInSearchList<T>();
        }

        /// <summary>
        /// With includeInactive true, it collects matching components from the transform upward,
        /// inactive ones included, and returns the first. With false, it uses Unity's own
        /// active-only lookup.
        /// </summary>
        public static T GetComponentInParent<T>(this Transform transform, bool includeInactive = true) where T : Component
        {
            if (!includeInactive)
                return transform.GetComponentInParent<T>();

            var components = transform.GetComponentsInParent<T>(true);
            if (components != null && components.Length > 0)
                return components[0];

            return default;
        }

        public static Component GetComponentInParent(this Transform transform, Type type, bool includeInactive = true)
        {
            if (!includeInactive)
                return transform.GetComponentInParent(type);

            var components = transform.GetComponentsInParent(type, true);
            if (components != null && components.Length > 0)
                return components[0];

            return null;
        }

        public static bool CopyComponent<T>(GameObject srcGo, GameObject dstGo) where T : Component
        {
            return CopyComponent(typeof(T), srcGo, dstGo);
        }

        /// <summary>
        /// Uses the source component's concrete type, adding that type to the destination if
        /// needed. It then copies public fields and readable, writable properties through
        /// reflection. Returns false for a null or identical GameObject, a missing source
        /// component, or a failed AddComponent.
        /// </summary>
        public static bool CopyComponent(Type type, GameObject srcGo, GameObject dstGo)
        {
            if (srcGo == null || dstGo == null || srcGo == dstGo)
                return false;

            var srcComponent = srcGo.GetComponent(type);
            if (srcComponent == null)
                return false;

            Type srcType = srcComponent.GetType();
            var dstComponent = dstGo.GetComponent(srcType);
            if (dstComponent == null)
            {
                dstComponent = dstGo.AddComponent(srcType);
                if (dstComponent == null)
                    return false;
            }

            FieldInfo[] srcfieldInfos = srcType.GetFields();
            for (int i = 0; i < srcfieldInfos.Length; i++)
            {
                FieldInfo field = srcfieldInfos[i];
                object srcValue = field.GetValue(srcComponent);
                object dstValue = field.GetValue(dstComponent);
                if (srcValue != dstValue)
                    field.SetValue(dstComponent, srcValue);
            }

            List<string> ignoreList = null;
            ignoreProperties.TryGetValue(srcType, out ignoreList);

            PropertyInfo[] srcPropertyInfos = srcType.GetProperties();
            for (int i = 0; i < srcPropertyInfos.Length; i++)
            {
                PropertyInfo property = srcPropertyInfos[i];

                // Read-only and write-only properties are skipped, and so is name, so the
                // destination keeps its own object name.
                if (!property.CanWrite || !property.CanRead) continue;
                if (property.Name == "name") continue;

                if (ignoreList != null && ignoreList.Contains(property.Name))
                    continue;

                object srcValue = property.GetValue(srcComponent, null);
                object dstValue = property.GetValue(dstComponent, null);
                // Floats are compared with Mathf.Approximately, so tiny differences are not
                // written back.
                if (property.PropertyType == floatType)
                {
                    if (!Mathf.Approximately((float)srcValue, (float)dstValue))
                        property.SetValue(dstComponent, srcValue, null);
                }
                else if (srcValue != dstValue)
                    property.SetValue(dstComponent, srcValue, null);
            }

            return true;
        }

        /// <summary>
        /// Used with the two-argument Foreach. Copies the root's layer onto each visited node, and
        /// always returns true so the walk covers the whole subtree.
        /// </summary>
        private static bool HanleModifyLayer(Transform root, Transform child)
        {
            child.gameObject.layer = root.gameObject.layer;
            return true;
        }

        private static string ObjectUniqueName(UnityEngine.Object uObject)
        {
            return uObject.name;
        }

        /// <summary>
        /// Waits on the asset handle before reading its asset. If the asset loaded, it replaces
        /// slot 1 of the shared array with the asset and steps the plain clone coroutine, passing
        /// along each of its yields. If not, it completes the handle with no instances set.
        /// </summary>
        private static IEnumerator AssetHandleCloneAsyncImpl(object userData)
        {
            object[] userDatas = (object[])userData;
            CloneHandle cloneHandle = userDatas[0] as CloneHandle;
            AssetHandle assetHandle = (AssetHandle)userDatas[1];
            yield return assetHandle;

            if (assetHandle.Asset != null)
            {
                userDatas[1] = assetHandle.Asset;
                IEnumerator iter = CloneAsyncImpl(userData);
                while (iter.MoveNext())
                {
                    yield return iter.Current;
                }
            }
            else
            {
                cloneHandle.Complete();
            }
        }

        /// <summary>
        /// Instances is assigned before the first batch, so a caller can see slots fill in as
        /// frames pass. For example, count 5 with concurrent 2 clones 2, 2 and then 1 over three
        /// frames, and sets progress to 0.4, 0.8 and then 1.0.
        /// </summary>
        private static IEnumerator CloneAsyncImpl(object userData)
        {
            object[] userDatas = (object[])userData;
            CloneHandle cloneHandle = userDatas[0] as CloneHandle;
            UnityEngine.Object original = (UnityEngine.Object)userDatas[1];
            int count = (int)userDatas[2];
            Action<UnityEngine.Object, object[]> callback = (Action<UnityEngine.Object, object[]>)userDatas[3];
            object[] datas = (object[])userDatas[4];
            int concurrent = (int)userDatas[5];

            int remain = count;
            UnityEngine.Object[] instances = new UnityEngine.Object[count];
            cloneHandle.Instances = instances;
            while (remain > 0)
            {
                int currentCount = Math.Min(remain, concurrent);
                for (int i = 0; i < currentCount; i++)
                {
                    // Only GameObjects are instantiated. Any other object type is stored in every
                    // slot as the original itself, and the callback receives that original.
                    if (typeof(GameObject).IsInstanceOfType(original))
                    {
                        UnityEngine.Object instance = Clone(original);
                        // count - remain is the number already made in earlier batches, which
                        // gives the slot for index i in this batch.
                        instances[count - remain + i] = instance;
                        if (callback != null)
                            callback(instance, datas);
                    }
                    else
                    {
                        instances[count - remain + i] = original;
                        if (callback != null)
                            callback(original, datas);
                    }
                }

                remain -= currentCount;
                cloneHandle.SetProgress((count - remain) / (float)count);
                yield return null;
            }

            if (count == 0)
                yield return null;

            cloneHandle.Complete();
        }

        private static List<Transform> searchingList;
        private static List<Transform> waittingList;
        /// <summary>
        /// Each call checks one level of the hierarchy. It examines every transform in
        /// searchingList and queues their children in waittingList, then swaps the lists and
        /// recurses on the next level. Both lists are cleared on a hit, and they are empty when it
        /// returns null.
        /// </summary>
        private static T FindFirstInSearchList<T>() where T : Component
        {
            if (searchingList.Count > 0)
            {
                T component = null;
                Transform trans = null;
                Transform child = null;

                for (int i = 0; i < searchingList.Count; ++i)
                {
                    trans = searchingList[i];

                    component = trans.GetComponent<T>();
                    if (component != null)
                    {
                        searchingList.Clear();
                        waittingList.Clear();
                        return component;
                    }

                    for (int j = 0; j < trans.childCount; ++j)
                    {
                        child = trans.GetChild(j);
                        waittingList.Add(child);
                    }
                }

                searchingList.Clear();
            }

            if (waittingList.Count == 0)
                return null;

            // Swapping the two lists reuses both of them, so no new list is allocated for each
            // level.
            List<Transform> temp = searchingList;

            searchingList = waittingList;
            waittingList = temp;

            return FindFirstInSearchList<T>();
        }
    }
}
