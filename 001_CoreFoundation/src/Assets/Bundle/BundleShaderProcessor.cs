/*
 * When a bundle is processed, every shader Unity has loaded, plus the bundle's own shaders, is
 * handed to Shaders.Cache. Each shader variant collection in the bundle is then warmed up so its
 * variants are compiled before first use.
 */
using UnityEngine;

namespace CoreFoundation.Assets.Bundle
{
    using LauncherManager;
    using LauncherManager.LLog;
    using LauncherManager.Assets.Bundle;

    [DisplayName("Shaders Processor")]
    public class BundleShaderProcessor : IBundleProcessor
    {
        public void ProcessBundle(AssetBundle assetBundle)
        {
            {
                // FindObjectsOfTypeAll also returns loaded shaders that no scene object uses.
                var shaders = Resources.FindObjectsOfTypeAll<Shader>();
                var bundleShaders = assetBundle.LoadAllAssets<Shader>();
                Shaders.Cache(shaders);
                Shaders.Cache(bundleShaders);
            }

            {
                var variantCollection = assetBundle.LoadAllAssets<ShaderVariantCollection>();
                for (int i = 0; i < variantCollection.Length; i++)
                {
                    variantCollection[i].WarmUp();
                }
            }

            Log.Info("<color=#7FFFD4>[Bundle]</color> Warm up shader variants.");
        }

        /// <summary>
        /// Returns the asset unchanged; this processor acts only at bundle level.
        /// </summary>
        public Object ProcessAsset(string name, Object asset)
        {
            return asset;
        }
    }
}
