/*
 * Keeps, per bundle id, weak references to the objects loaded from that bundle, so a bundle can be
 * released once none of them is alive. OnBundleLoaded must register a bundle before OnAssetLoaded
 * can record its assets. UnloadUnused is meant for repeated calls: it drops dead references and
 * empty asset entries, then asks the Loader whether an emptied bundle may go. Scene bundles wait
 * there until UnloadAsset flags them, while other assets are destroyed by UnloadAsset at once, and
 * UnloadAll unloads everything with Unload(true).
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace CoreFoundation.Assets.Bundle
{
    using LauncherManager.LLog;

    /// <summary>
    /// 自动卸载策略，可以在加载Bundle时传入True参数强制跳过该策略
    /// </summary>
    public class AutoUnloadStrategy : BundleUnloadStrategy
    {
        /// <summary>
        /// Bundle缓存数据
        /// </summary>
        private class BundleCacheData
        {
            public AssetBundle bundle = null;
            /// <summary>
            /// Set when UnloadAsset targets a scene bundle so UnloadUnused releases it.
            /// OnAssetLoaded clears it, which cancels that release if the bundle is used again.
            /// </summary>
            public bool forceUnload = false;

            /// <summary>
            /// Maps asset id to weak references to its loaded objects, so tracking does not keep
            /// them alive. An empty map makes the bundle a candidate for unloading.
            /// </summary>
            public Dictionary<int, List<System.WeakReference>> assetDict = new Dictionary<int, List<System.WeakReference>>();

            public BundleCacheData(AssetBundle bundle)
            {
                this.bundle = bundle;
            }
        }

        /// <summary>
        /// bundle数据字典
        /// </summary>
        private Dictionary<int, BundleCacheData> bundleDataDict = new Dictionary<int, BundleCacheData>();

        /// <summary>
        /// 卸载无效Bundle资源
        /// </summary>
        public override void UnloadUnused()
        {
            var ids = this.bundleDataDict.Keys;

            for (int i = 0; i < ids.Count; i++)
            {
                int key = ids.ElementAt(i);

                var data = this.bundleDataDict[key];

                // Scene资源只能存在一份
                if (data.bundle.isStreamedSceneAssetBundle && !data.forceUnload)
                {
                    continue;
                }
                
                var keys = data.assetDict.Keys;

                for (int j = 0; j < keys.Count; j++)
                {
                    int k = keys.ElementAt(j);

                    var objs = data.assetDict[k];

                    for (int t = 0; t < objs.Count;t++)
                    {
                        var weak = objs[t];

                        if (!weak.IsAlive || weak.Target == null)
                        {
                            // The post-decrement rechecks the same index, which now holds the next
                            // entry. For example, if entry 0 of three is dead, t goes to -1, then
                            // back to 0.
                            objs.RemoveAt(t--);
                        }
                    }

                    if (objs.Count == 0)
                    {
                        data.assetDict.Remove(k);
                    }
                }

                if (data.assetDict.Count == 0)
                {
                    // The bundle is unloaded only if the loader accepts the request; otherwise its
                    // empty entry stays and is retried on a later call. Unload(false) leaves
                    // already-loaded objects in memory.
                    if (true == this.Loader.RequestUnloadBundle(key))
                    {
                        data.bundle.Unload(false);
                        bundleDataDict.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// 卸载指定资源资源
        /// </summary>
        public override void UnloadAsset(int bundleId, int assetId)
        {
            BundleCacheData data = null;

            if (!this.bundleDataDict.TryGetValue(bundleId, out data))
            {
                return;
            }

            // Scene资源只能存在一份
            if (data.bundle.isStreamedSceneAssetBundle)
            {
                data.assetDict.Clear();
                data.forceUnload = true;
            }
            else
            {
                List<System.WeakReference> objs = null;
                data.assetDict.TryGetValue(assetId, out objs);

                // bundle资源不存在，跳过
                if (null == objs)
                {
                    return;
                }

                for (int i = 0; i < objs.Count; i++)
                {
                    var weak = objs[i];
                    Object target = weak.Target as Object;

                    if (null != target)
                    {
                        // Passing true allows asset objects to be destroyed, not only scene
                        // instances.
                        Object.DestroyImmediate(target, true);
                    }
                }

                data.assetDict.Remove(assetId);
            }
        }

        /// <summary>
        /// 全部卸载
        /// </summary>
        public override void UnloadAll()
        {
            var e = this.bundleDataDict.GetEnumerator();

            while (e.MoveNext())
            {
                var data = e.Current.Value;

                // Unload(true) also destroys every object loaded from the bundle, and the loader
                // is not consulted.
                data.bundle.Unload(true);
            }

            this.bundleDataDict.Clear();
        }

        public override void OnBundleLoaded(int bundleId, AssetBundle bundle)
        {
            // For a repeated id the first bundle is kept and the new one is not tracked.
            if (this.bundleDataDict.ContainsKey(bundleId))
            {
                return;
            }

            this.bundleDataDict.Add(bundleId, new BundleCacheData(bundle));
        }

        public override void OnAssetLoaded(int bundleId, int assetId, Object[] assets)
        {
            BundleCacheData data = null;

            // Assets of an unregistered bundle are only logged, not tracked.
            if (!this.bundleDataDict.TryGetValue(bundleId, out data))
            {
                Log.WarningFormat("The bundle not loaded: {0}", bundleId);
                return;
            }

            data.forceUnload = false;

            List<System.WeakReference> objs = null;
            data.assetDict.TryGetValue(assetId, out objs);

            if (null == objs)
            {
                objs = new List<System.WeakReference>();
                data.assetDict.Add(assetId, objs);
            }

            for (int i = 0; i < assets.Length; i++)
            {
                Object asset = assets[i];

                // Objects already tracked under this asset id are skipped, so repeated loads add
                // no duplicate references.
                if (this.ContainAsset(objs, asset))
                {
                    continue;
                }

                objs.Add(new System.WeakReference(asset));
            }
        }

        private bool ContainAsset(List<System.WeakReference> assetList, Object asset)
        {
            for (int i = 0; i < assetList.Count; i++)
            {
                System.WeakReference weak = assetList[i];

                if ((Object)weak.Target == asset)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
