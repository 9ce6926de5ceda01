/*
 * Loads every non-empty TextAsset in an AssetBundle into the current AppDomain as a .NET assembly
 * and logs each result. It then refreshes ReflectHelper's types once. ProcessAsset returns assets
 * unchanged.
 */
using System.Reflection;
using LauncherManager;
using LauncherManager.Assets.Bundle;
using LauncherManager.Helpers;
using LauncherManager.LLog;
using UnityEngine;

namespace CoreFoundation.Assets.Bundle
{
    [DisplayName("Assemblies Processor")]
    public class BundleAssembliesProcessor : IBundleProcessor
    {
        public void ProcessBundle(AssetBundle assetBundle)
        {
            // On the iOS player the whole bundle is skipped, so no assembly is loaded and the type
            // refresh does not run.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return;
            }

            TimeProfiler.Begin("BundleAssembliesProcessor:ProcessBundle");
            var assets = assetBundle.LoadAllAssets();

            foreach (var it in assets)
            {
                var textAsset = it as TextAsset;

                if (textAsset == null)
                {
                    continue;
                }
                
                var bytes = textAsset.bytes;

                if (bytes == null || bytes.Length == 0)
                {
                    continue;
                }

                // Only BadImageFormatException is caught, so the loop logs it and goes on. Any
                // other exception leaves the method before TimeProfiler.End and RefreshTypes.
                try
                {
                    var assembly = System.AppDomain.CurrentDomain.Load(textAsset.bytes);

                    if (assembly == null)
                    {
                        LauncherManager.LLog.Log.ErrorFormat("Failed to parse assemblies file: {0}", textAsset.name);
                    }
                    else
                    {
                        LauncherManager.LLog.Log.InfoFormat("<color=#7FFFD4>[Bundle]</color> Load Assembly: {0}", textAsset.name);
                    }
                }
                catch (System.BadImageFormatException e)
                {
                    LauncherManager.LLog.Log.Error(e.Message);
                }
            }
            
            TimeProfiler.End("BundleAssembliesProcessor:ProcessBundle");

            // Runs once after the loop, so the types of every assembly loaded from this bundle are
            // picked up together.
            ReflectHelper.RefreshTypes();
            LauncherManager.LLog.Log.Info("<color=#7FFFD4>[Bundle]</color> Assemblies processing completed.");
        }

        public Object ProcessAsset(string name, Object asset)
        {
            return asset;
        }
    }
}
