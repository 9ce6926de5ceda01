using UnityEngine;

namespace CoreFoundation.Assets.Bundle
{
    using LauncherManager.LLog;

    /// <summary>
    /// 资源卸载策略
    /// </summary>
    public abstract class BundleUnloadStrategy
    {
        /// <summary>
        /// 资源加载器
        /// </summary>
        public BundleLoader Loader = null;

        /// <summary>
        /// 当Bundle被加载完成时
        /// </summary>
        public abstract void OnBundleLoaded(int bundleId, AssetBundle bundle);

        /// <summary>
        /// 当资源被加载完成时
        /// </summary>
        public abstract void OnAssetLoaded(int bundleId, int assetId, Object[] assets);

        /// <summary>
        /// 卸载指定Asset
        /// </summary>
        public abstract void UnloadAsset(int bundleId, int assetId);

        /// <summary>
        /// 卸载每帧需要卸载的资源
        /// </summary>
        public abstract void UnloadUnused();

        /// <summary>
        /// 全部卸载
        /// </summary>
        public abstract void UnloadAll();
    }
}
