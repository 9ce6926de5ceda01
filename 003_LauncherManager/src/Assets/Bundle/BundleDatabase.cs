/*
 * Holds the serialized bundle and asset tables of an asset-bundle build as a Unity
 * ScriptableObject and turns them into lookup dictionaries at run time. The caller runs Prepare
 * first, which gives each BundleInfo its Id and parsed version hash. Initialize comes next: it
 * normalizes package paths, creates the processor objects named in processors, and fills the id,
 * asset, name and original-name maps. BundleInfo.Initialize receives the shared asset map and
 * processor list, so each bundle registers its own asset ids and picks its processor by index. The
 * Get methods only read those maps and return null on a miss.
 */
using System.Collections.Generic;
using UnityEngine;
using LauncherManager.Helpers;
using LauncherManager.LLog;

namespace LauncherManager.Assets.Bundle
{
    [System.Serializable]
    public class BundleDatabase : ScriptableObject
    {
        public const string Ext = ".bundle";
        public const string RandomBundleName = "";
        public const string DatabaseName = "database";
        /// <summary>
        /// File name of the database bundle, which is DatabaseName followed by Ext.
        /// </summary>
        public const string DatabasePath = "database.bundle";
        public const string VersionPath = "version.txt";

        //packable path for assets
        [SerializeField]
        private string[] packagePaths = new string[0];
        //the processor class list for asset processor
        [SerializeField]
        private string[] processors = new string[0];
        //use for init the basic common assets
        [SerializeField]
        private int[] basics = new int[0];
        //use for preload assets
        [SerializeField]
        private int[] preloads = new int[0];
        //bundle datas
        [SerializeField]
        private BundleInfo[] bundleInfos = new BundleInfo[0];
        //asset datas
        [SerializeField]
        private AssetInfo[] assetInfos = new AssetInfo[0];

        /// <summary>
        /// Built by Initialize from the runtime ids that Prepare computes; these maps stay null
        /// until Initialize runs, so every Get method needs Initialize first.
        /// </summary>
        private Dictionary<int, BundleInfo> bundleIdDict = null;
        /// <summary>
        /// Maps each asset id to the bundle that lists it; filled by BundleInfo.Initialize in
        /// bundleInfos order, where the first bundle to claim an id keeps it.
        /// </summary>
        private Dictionary<int, BundleInfo> assetIdDict = null;
        private Dictionary<int, AssetInfo> assetInfoDict = null;
        private Dictionary<string, BundleInfo> bundleNameDict = null;
        /// <summary>
        /// Keyed by the serialized OriginalNameHash, not by the Id that Prepare hashes from Name.
        /// </summary>
        private Dictionary<int, BundleInfo> originalNameDict = null;
        /// <summary>
        /// Backing store for DatabaseInstance; this class only keeps whatever the setter is given.
        /// </summary>
        private static BundleDatabase databaseInstance = null;

        public int[] Basics { get { return basics; } }
        public int[] Preloads { get { return preloads; } }
        public BundleInfo[] BundleInfos { get { return bundleInfos; } }
        public AssetInfo[] AssetInfos { get { return assetInfos; } }
        public string[] Processors { get { return processors; } }
        /// <summary>
        /// One entry per name in processors, in the same order, with null where the class could not
        /// be found or created.
        /// </summary>
        public IBundleProcessor[] IProcessors { get; private set; }
        public static BundleDatabase DatabaseInstance { get { return databaseInstance; } set { databaseInstance = value; } }

        /// <summary>
        /// 准备不能在初始化准备的资源信息，
        /// 如果对象在非加载线程被初始化，则可能发生线程锁
        /// </summary>
        public void Prepare()
        {
            // Must run before Initialize: BundleInfo.Id stays -1 until Prepare sets it, and with
            // every id at -1 the second bundle would collide in bundleIdDict.
            for (int i = 0; i < bundleInfos.Length; i++)
            {
                bundleInfos[i].Prepare();
            }
        }

        public void Initialize()
        {
            // Each non-empty path goes through IOHelper.AdjustPath and then gets '/' appended if
            // it does not already end in one. AssetInfo.RootPath is assigned on every pass, so
            // after the loop it holds the last entry, including an empty or null one.
            for (int i = 0; i < packagePaths.Length; i++)
            {
                var path = packagePaths[i];
                if (!string.IsNullOrEmpty(path))
                {
                    path = IOHelper.AdjustPath(path);
                    var len = path.Length;
                    if (path[len-1] != '/')
                    {
                        path += '/';
                    }
                }
                packagePaths[i] = path;

                AssetInfo.RootPath = path;
            }


            // A null is still added for a missing or failed processor, so list positions keep
            // matching the sbyte indexes that BundleInfo.Initialize uses to pick its processor.
            var bundleProcessors = new List<IBundleProcessor>();
            for (int i = 0; i < processors.Length; i++)
            {
                var className = processors[i];
                var type = ReflectHelper.GetType(className);
                IBundleProcessor processor = null;
                if (type == null)
                {
                    Log.ErrorFormat("The processor class cannot be found: {0}", className);
                }
                else
                {
                    processor = ReflectHelper.Create(type) as IBundleProcessor;
                    if (processor == null)
                    {
                        Log.ErrorFormat("The processor class cannot be created: {0}", className);
                    }
                }
                bundleProcessors.Add(processor);
            }
            IProcessors = bundleProcessors.ToArray();

            bundleIdDict = new Dictionary<int, BundleInfo>();
            for (int i = 0; i < bundleInfos.Length; i++)
            {
                var bundle = bundleInfos[i];
                // Dictionary.Add throws on a duplicate Id; the catch rethrows with a message
                // naming the bundle already stored, the new one and the stored bundle's first
                // asset id.
                try 
                {
                    bundleIdDict.Add(bundle.Id, bundle);
                }
                catch (System.Exception)
                { 
                    var foramt = "<{0}> and <{1}> with the same id : <{2}>";
                    var sameBundle = bundleIdDict[bundle.Id];
                    throw new System.Exception(string.Format(foramt, sameBundle.Name, bundle.Name, sameBundle.AssetIds[0]));
                }
            }
            assetIdDict = new Dictionary<int, BundleInfo>();
            bundleNameDict = new Dictionary<string, BundleInfo>();
            originalNameDict = new Dictionary<int, BundleInfo>();
            // Name and OriginalNameHash are added with plain Add, so a duplicate of either throws
            // ArgumentException and stops Initialize partway through.
            for (int i = 0; i < bundleInfos.Length; i ++)
            {
                bundleInfos[i].Initialize(assetIdDict, bundleProcessors);
                bundleNameDict.Add(bundleInfos[i].Name, bundleInfos[i]);
                originalNameDict.Add(bundleInfos[i].OriginalNameHash, bundleInfos[i]);
            }

            assetInfoDict = new Dictionary<int, AssetInfo>();
            for (int i = 0; i < assetInfos.Length; i++)
            {
                var info = assetInfos[i];
                // Each AssetInfo is prepared here, before its Id is read as the key; a duplicate
                // Id rethrows with both asset paths.
                info.Prepare();
                try
                {
                    assetInfoDict.Add(info.Id, info);
                }
                catch (System.Exception)
                {
                    var foramt = "<{0}> and <{1}> with the same id";
                    var sameInfo = assetInfoDict[info.Id];
                    throw new System.Exception(string.Format(foramt, sameInfo.AssetPath, info.AssetPath));
                }
            }
        }

        /// <summary>
        /// Each Get method returns null on a miss instead of throwing.
        /// </summary>
        public BundleInfo GetBundleInfoByBundleId(int bundleId)
        {
            BundleInfo info = null;
            if (!bundleIdDict.TryGetValue(bundleId, out info))
            {
                return null;
            }
            return info;
        }

        /// <summary>
        /// Returns the bundle that first registered the asset id during BundleInfo.Initialize.
        /// </summary>
        public BundleInfo GetBundleInfoByAssetId(int assetId)
        {
            BundleInfo info = null;
            if (!assetIdDict.TryGetValue(assetId, out info))
            {
                return null;
            }
            return info;
        }

        public BundleInfo GetBundleInfoByBundleName(string bundleName)
        {
            BundleInfo info = null;
            if (!bundleNameDict.TryGetValue(bundleName, out info))
            {
                return null;
            }
            return info;
        }

        /// <summary>
        /// Looks up by the serialized OriginalNameHash, not by the Id hashed from Name.
        /// </summary>
        public BundleInfo GetBundleInfoByOriginalName(int bundleNameHash)
        {
            BundleInfo info = null;
            if (!originalNameDict.TryGetValue(bundleNameHash, out info))
            {
                return null;
            }
            return info;
        }

        public AssetInfo GetAssetInfoByAssetId(int assetId)
        {
            AssetInfo info = null;
            if (!assetInfoDict.TryGetValue(assetId, out info))
            {
                return null;
            }
            return info;
        }

        /// <summary>
        /// Hashes the path with IOHelper.PathHashCode before the lookup, so it finds an entry only
        /// when that AssetInfo's Id equals the same hash of the path.
        /// </summary>
        public AssetInfo GetAssetInfoByAssetPath(string assetPath)
        {
            var assetId = IOHelper.PathHashCode(assetPath);
            AssetInfo info = null;
            if (!assetInfoDict.TryGetValue(assetId, out info))
            {
                return null;
            }
            return info;
        }
    }

    /// <summary>
    /// One bundle's serialized record plus runtime state. Id, versionHash and bundleProcessor are
    /// not serialized and keep their defaults until Prepare and Initialize fill them.
    /// </summary>
    [System.Serializable]
    public class BundleInfo
    {
        [SerializeField]
        private string name = string.Empty;
        [SerializeField]
        private int originalNameHash = 0;
        [SerializeField]
        private string version = string.Empty;
        [SerializeField]
        private bool persistent = false;
        [SerializeField]
        private uint crc = 0;
        /// <summary>
        /// Index into the processor list built by BundleDatabase.Initialize; -1 means the bundle
        /// has no processor.
        /// </summary>
        [SerializeField]
        private sbyte processor = -1;
        [SerializeField]
        private BundleLoadMethod loadMethod = BundleLoadMethod.Default; 
        [SerializeField]
        private int[] assetIds = new int[0];

        private int id = -1;
        private UnityEngine.Hash128 versionHash;
        private IBundleProcessor bundleProcessor = null;

        public int Id { get { return id; } }
        public string Name { get { return name; } }
        public int OriginalNameHash { get { return originalNameHash; } }
        public Hash128 Version { get { return versionHash; } }
        public bool Persistent { get { return persistent; } }
        public uint CRC { get { return crc; } }
        public IBundleProcessor Processor { get { return bundleProcessor; } }
        public BundleLoadMethod LoadMethod { get { return loadMethod; } }
        public sbyte ProcessorIndex { get { return processor; } }
        public int[] AssetIds { get { return assetIds; } }

        /// <summary>
        /// Hashes the path once and scans assetIds linearly, so the cost grows with the bundle's
        /// asset count. It matches only ids equal to IOHelper.PathHashCode of the given path.
        /// </summary>
        public bool ContainAsset(string assetPath)
        {
            var pathId = IOHelper.PathHashCode(assetPath);
            for (int i = 0; i < assetIds.Length; i ++)
            {
                if (assetIds[i] == pathId)
                {
                    return true;
                }
            }
            return false;
        }

        internal void Prepare()
        {
            this.id = IOHelper.PathHashCode(name);
            // Hash128.Parse reads the serialized version string as a hexadecimal hash.
            versionHash = Hash128.Parse(version);
        }

        internal void Initialize(Dictionary<int, BundleInfo> assetMap, List<IBundleProcessor> processorList)
        {
            // An index past the end of the list is logged and leaves bundleProcessor null. An
            // in-range index can still give null when that processor could not be created.
            if (processor >= 0)
            {
                if (processor >= processorList.Count)
                {
                    Log.ErrorFormat("The processor data error: {0}", name);
                }
                else
                {
                    bundleProcessor = processorList[processor];
                }
            }
            for (int i = 0; i < assetIds.Length; i ++)
            {
                var assetId = assetIds[i];
                // An asset id already claimed by an earlier bundle is logged and stays mapped to
                // that earlier bundle.
                if (!assetMap.ContainsKey(assetId))
                {
                    assetMap.Add(assetIds[i], this);
                }
                else
                {
                    Log.ErrorFormat("The asset[{0}] already exist: {1}", assetId, name);
                }
            }
        }

    }
}
