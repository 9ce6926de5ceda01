using System;

using UnityEngine;

namespace LauncherManager.Assets.Bundle
{
    /// <summary>
    /// Hooks applied to a loaded bundle and to each asset taken out of it.
    /// </summary>
    public interface IBundleProcessor
    {
        // used to initial bundle asset here
        void ProcessBundle(AssetBundle assetBundle);

        /// <summary>
        /// The returned object is used instead of the loaded asset.
        /// </summary>
        UnityEngine.Object ProcessAsset(string name, UnityEngine.Object asset);
    }
}
