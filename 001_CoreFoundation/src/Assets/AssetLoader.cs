using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LauncherManager;
using LauncherManager.Helpers;

namespace CoreFoundation.Assets
{
    /// <summary>
    /// Base of the loaders AssetManager forwards to. Loaded assets are cached by AssetManager.AssetId
    /// through weak references, so the cache never keeps an asset alive. Every async job runs
    /// through Launcher.StartCoroutineE, which ends it at the first CoroutineState value it yields.
    /// </summary>
    public abstract class AssetLoader
    {
        public UnityEngine.Object Load(string name, Type type)
        {
            int id = AssetManager.AssetId(name);
            UnityEngine.Object asset = GetCacheAsset(id);
            if (asset != null && (type == null || type.IsInstanceOfType(asset)))
            {
                return asset;
            }

            asset = LoadImpl(name, type);
            if (asset != null)
            {
                assetCache[id] = new WeakReference(asset);
            }
            return asset;
        }

        /// <summary>
        /// The handle completes on a later frame; the loaded asset is cached when it does.
        /// </summary>
        public AssetHandle LoadAsync(string name, Type type)
        {
            AssetHandle handle = new AssetHandle(name, type);
            int id = AssetManager.AssetId(name);
            handle.Listen((AssetHandle h) =>
            {
                if (h.Asset != null)
                {
                    assetCache[id] = new WeakReference(h.Asset);
                }
            });
            Launcher.StartCoroutineE(LoadAsyncImpl(handle));
            return handle;
        }

        /// <summary>
        /// Returns true when the asset was in the cache.
        /// </summary>
        public bool Unload(string name)
        {
            UnloadImpl(name);
            return assetCache.Remove(AssetManager.AssetId(name));
        }

        public YieldHandle Refresh(bool deepMode)
        {
            DefaultHandle handle = new DefaultHandle();
            Launcher.StartCoroutineE(CompleteAfter(RefreshAsyncImpl(handle, deepMode), handle));
            return handle;
        }

        /// <summary>
        /// The scene job starts on the next frame, so the handle is still open when returned and
        /// callers can Listen to it.
        /// </summary>
        public YieldHandle LoadSceneAsync(string name)
        {
            AssetSceneHandle handle = new AssetSceneHandle(name);
            Launcher.StartCoroutineE(NextFrame(LoadSceneAsyncImpl(handle)));
            return handle;
        }

        public YieldHandle UnloadSceneAsync(string name)
        {
            AssetSceneHandle handle = new AssetSceneHandle(name);
            Launcher.StartCoroutineE(NextFrame(UnloadSceneAsyncImpl(handle)));
            return handle;
        }

        public virtual IEnumerator Prepare()
        {
            yield break;
        }

        public virtual IEnumerator Initialize()
        {
            yield break;
        }

        public virtual void Shutdown()
        {
            assetCache.Clear();
        }

        public virtual void ReStart()
        {
        }

        public virtual void Update()
        {
        }

        public virtual bool LoadScene(string name)
        {
            return false;
        }

        public virtual bool UnloadScene(string name)
        {
            return false;
        }

        protected abstract UnityEngine.Object LoadImpl(string name, Type type);

        protected abstract IEnumerator LoadAsyncImpl(AssetHandle context);

        protected abstract void UnloadImpl(string name);

        protected abstract IEnumerator LoadSceneAsyncImpl(AssetSceneHandle context);

        protected abstract IEnumerator UnloadSceneAsyncImpl(AssetSceneHandle context);

        /// <summary>
        /// Frees unused assets and collects garbage, then drops cache entries whose asset is gone.
        /// </summary>
        protected virtual IEnumerator RefreshAsyncImpl(YieldHandle handle, bool deepMode)
        {
            yield return Resources.UnloadUnusedAssets();
            CoreUtility.GCCollect(deepMode);

            List<int> deadList = new List<int>();
            foreach (var kv in assetCache)
            {
                if (!kv.Value.IsAlive || (kv.Value.Target as UnityEngine.Object) == null)
                {
                    deadList.Add(kv.Key);
                }
            }
            for (int i = 0; i < deadList.Count; ++i)
            {
                assetCache.Remove(deadList[i]);
            }
        }

        protected UnityEngine.Object GetCacheAsset(int assetId)
        {
            WeakReference weak = null;
            if (!assetCache.TryGetValue(assetId, out weak))
            {
                return null;
            }
            return weak.Target as UnityEngine.Object;
        }

        protected Coroutine StartCoroutine<T>(Func<T, IEnumerator> callback, T arg)
        {
            return Launcher.StartCoroutineE(callback, arg);
        }

        private static IEnumerator NextFrame(IEnumerator iter)
        {
            yield return null;

            while (iter.MoveNext())
            {
                yield return iter.Current;
            }
        }

        /// <summary>
        /// Completes the handle once the job ends, also when it stops on a CoroutineState value.
        /// </summary>
        private static IEnumerator CompleteAfter(IEnumerator iter, YieldHandle handle)
        {
            while (iter.MoveNext())
            {
                if (CoreUtility.Is<CoroutineState>(iter.Current))
                {
                    break;
                }
                yield return iter.Current;
            }
            handle.Complete();
        }

        private Dictionary<int, WeakReference> assetCache = new Dictionary<int, WeakReference>();
    }
}
