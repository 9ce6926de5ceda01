/*
 * Describes one asset entry in the bundle database: its path, an optional path inside the bundle,
 * and the ids of the assets it depends on. Prepare gives the entry its id by hashing the asset
 * path. AssetPathInBundle builds the full in-bundle path on first read and caches it. Dependencies
 * looks up each dependency id in BundleDatabase.DatabaseInstance on first read and caches the
 * resulting array.
 */
using UnityEngine;
using System.Collections.Generic;

using LauncherManager.Helpers;

namespace LauncherManager.Assets.Bundle
{
    [System.Serializable]
    public class AssetInfo
    {
        [SerializeField]
        private string assetPath = string.Empty;

        [SerializeField]
        private string assetPathInBundle = string.Empty;

        [SerializeField]
        private int[] dependencies = new int[0];

        [System.NonSerialized]
        private AssetInfo[] dependencyInfos = null;

        /// <summary>
        /// Stays -1 until Prepare runs.
        /// </summary>
        private int id = -1;

        public int Id { get { return id; } }
        public string AssetPath { get { return assetPath; } }

        /// <summary>
        /// Shared by all entries. It must be set before any AssetPathInBundle read, because the
        /// combined path is cached and not rebuilt if this changes later.
        /// </summary>
        public static string RootPath { get; set; }

        private string fullAssetPathInBundle = string.Empty;
        public string AssetPathInBundle
        {
            get
            {
                if (string.IsNullOrEmpty(fullAssetPathInBundle))
                {
                    // An empty in-bundle path falls back to RootPath plus assetPath. A path not
                    // starting with "assets" is joined to RootPath, so "ui/icon.png" becomes
                    // Combine(RootPath, "ui/icon.png"). A path already starting with "assets" is
                    // used as is.
                    if (string.IsNullOrEmpty(assetPathInBundle))
                        fullAssetPathInBundle = IOHelper.Combine(RootPath, assetPath);
                    else if (!assetPathInBundle.StartsWith("assets"))
                        fullAssetPathInBundle = IOHelper.Combine(RootPath, assetPathInBundle);
                    else
                        fullAssetPathInBundle = assetPathInBundle;
                }

                return fullAssetPathInBundle;
            }
        }

        public AssetInfo[] Dependencies
        {
            get
            {
                // Ids are resolved only once. An id the database cannot find is logged and
                // skipped, so the cached array can be shorter than the serialized id list.
                if (dependencyInfos == null)
                {
                    var dependencyInfoList = new List<AssetInfo>();
                    for (int i = 0; i < dependencies.Length; ++i)
                    {
                        int dependId = dependencies[i];
                        var dependInfo = BundleDatabase.DatabaseInstance.GetAssetInfoByAssetId(dependId);
                        if (dependInfo == null)
                        {
                            LLog.Log.ErrorFormat("Asset {0} can not find dependency: {1}", assetPath, dependId);
                            continue;
                        }

                        dependencyInfoList.Add(dependInfo);
                    }

                    dependencyInfos = dependencyInfoList.ToArray();
                }

                return dependencyInfos;
            }
        }

        internal void Prepare()
        {
            id = IOHelper.PathHashCode(assetPath);
        }

        internal void Initialize()
        {
        }
    }
}
