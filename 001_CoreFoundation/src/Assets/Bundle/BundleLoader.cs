/*
 * Loads Unity asset bundles and the assets inside them, using a bundle database read at start-up
 * to map asset paths to bundles and to their dependencies. Prepare reads the list of bundle ids
 * shipped in the package and the local version. Initialize then loads the database, starts the
 * background downloader and queues the preload bundles. Asynchronous requests put bundle ids on a
 * standby list. Update moves a bundle to the loading list once its dependencies are done, up to
 * the manager's concurrency limit, and runs a coroutine that loads it locally and can fall back to
 * a remote download. Synchronous loads skip the queue and load dependency bundles on the spot.
 * Each bundle has one BundleProxy keyed by bundle id, and the proxy reports every load to an
 * unload strategy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LauncherManager;
using LauncherManager.Assets.Bundle;
using LauncherManager.Helpers;
using LauncherManager.LLog;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace CoreFoundation.Assets.Bundle
{
    /// <summary>
    /// Bundle state is spread over three collections keyed by bundle id: standbyList for bundles
    /// waiting for Update, loadingList for bundles whose load coroutine is running, and
    /// bundleProxyDict for every bundle requested so far, whatever its state. Code that adds or
    /// removes ids must keep these three in step, as RequestLoadBundle, Update, LoadDependencies
    /// and RequestUnloadBundle do.
    /// </summary>
    [DisplayName("Bundle Loader")]
    public class BundleLoader : AssetLoader
    {
        /// <summary>
        /// 静态加载资源事件
        /// </summary>
        public static event Action<Int32> LoadBundleEvent;
        public static event Action<string> LoadBundleProEvent;
        /// <summary>
        /// Raised when the static failCount reaches maxFail during a remote download, with the
        /// bundle name and the last error code. sendFailEvent keeps it from being raised again, and
        /// bundle loading stays paused until RetryDownLoadAssets clears that flag.
        /// </summary>
        public static event Action<string, BundleDownLoadError> DownLoadBundleFailEvent;
        public static event Action<BundleDownloadInfo> DownLoadBundleEvent;

        /// <summary>
        /// 资源版本
        /// </summary>
        public BundleVersion Version
        {
            get { return version; }
        }
        /// <summary>
        /// 数据库实例
        /// </summary>
        public BundleDatabase Database
        {
            get { return database; }
        }

        /// <summary>
        /// The packaged id list is read before anything else, so HasBundleInPackage gives correct
        /// answers before any bundle path is chosen. version must be loaded here because
        /// InitDatabase, run later from Initialize, reads version.External.
        /// </summary>
        public override IEnumerator Prepare()
        {
            Launcher.LauncherStep("BundleLoader Prepare: ");
            ReadHasBundleList();//读取首包数据
            Launcher.LauncherStep("BundleLoader ReadHasBundleList: ");
            version = new BundleVersion();
            // The version iterator is stepped by hand so that each value it yields passes up
            // unchanged to whatever drives Prepare.
            var iter = version.Load("version.txt");
            while (iter.MoveNext())
                yield return iter.Current;

            Log.InfoFormat("<color=#7FFFD4>[Bundle]</color> Local Version: {0} / {1} / {2}", version.Version, version.PackageMask, version.External ? "External" : "Builtin");
            Launcher.LauncherStep("BundleLoader BundleVersion: ");
        }

        /// <summary>
        /// Parses a text resource holding one integer per line. Splitting on both CR and LF and
        /// dropping empty entries means Windows line endings produce no blank items; for example
        /// "12\r\n-5\r\n" gives 12 and -5. A missing resource adds nothing, so every bundle then
        /// counts as not packaged. A line that is not an integer makes int.Parse throw.
        /// </summary>
        public void ReadHasBundleList()
        {
            var bundleIdsText = Resources.Load<TextAsset>("hasBundleList");
            if (bundleIdsText)
            {
                var bundleIdsStrings = bundleIdsText.text.Split(new[] { '\r','\n'},StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < bundleIdsStrings.Length; i++)
                {
                    var idString = bundleIdsStrings[i];
                    // Values are appended to the static list, so calling this twice stores every
                    // id twice. Contains answers the same either way.
                    hasBundleList.Add(int.Parse(idString));
                }
            }
        }
        /// <summary>
        /// Requires Prepare to have run first, because InitDatabase chooses the database location
        /// from version.External. The strategy is created and pointed back at this loader before
        /// anything else, because every proxy created from here on holds that strategy.
        /// </summary>
        public override IEnumerator Initialize()
        {
            strategy = new AutoUnloadStrategy();
            strategy.Loader = this;

            Launcher.LauncherStep("BundleLoader Initialize: ");

            // If the database cannot be read, InitDatabase yields CoroutineState.Break, and this
            // loop forwards that value to the caller like any other. The database field then stays
            // null.
            var iter = InitDatabase();
            while (iter.MoveNext())
                yield return iter.Current;
            Launcher.LauncherStep("InitDatabase end : ");
            bundleBGDownLoad = new BundleBGDownLoad();
            iter = bundleBGDownLoad.Initialize();
            while (iter.MoveNext())
                yield return iter.Current;
            Launcher.LauncherStep("InitDatabase BundleBGDownLoad : ");
            Launcher.LauncherStep("InitDatabase InitBasics : ");

            // InitPreloads only queues bundles and then waits on their handles. The loads
            // themselves are started by Update, so Update has to keep running while Initialize is
            // waited on.
            iter = InitPreloads();
            while (iter.MoveNext())
                yield return iter.Current;
            Launcher.LauncherStep("InitDatabase InitPreloads : ");
        }

        /// <summary>
        /// 轮询方法
        /// </summary>
        public override void Update()
        {
            base.Update();

            // Walks standbyList in order and starts loads only while loadingList is below
            // AssetManager.LoadConcurrency. A bundle whose dependency handles are not all complete
            // keeps its place, and the scan moves past it. Example with concurrency 2, nothing
            // loading and standby [A, B, C], where A waits on a dependency: A is skipped, B and C
            // start, and standby ends as [A].
            int idx = 0;
            while (idx < standbyList.Count)
            {
                if (loadingList.Count >= AssetManager.LoadConcurrency)
                    break;
                int bundleId = standbyList[idx];
                BundleProxy bundle = bundleProxyDict[bundleId];
                BundleHandle handle = bundle.Handle;
                if (!handle.DependencyHasCompleted)
                {
                    idx++;
                    continue;
                }
                // RemoveAt(idx--) followed by the idx++ below leaves idx unchanged, so the element
                // that slid into this slot is checked next.
                standbyList.RemoveAt(idx--);
                loadingList.Add(bundleId);
                // The coroutine is registered on the bundle's handle, so anything waiting on the
                // handle also waits for the load. The coroutine removes the id from loadingList
                // itself when it finishes, which frees a concurrency slot for a later Update.
                Coroutine coroutine = this.StartCoroutine<BundleProxy>(this.LoadBundleAsyncImpl, bundle);
                handle.Depend(coroutine);
                idx++;
            }

            //如果有资源在下载，设置为正常下载速度，没有下载设置后台下载速度。
            if (loadingList.Count > 0)
            {
                // Tells the background downloader whether the main loader has any bundle in flight
                // during this frame.
                BundleBGDownLoad.LoadBundleByMain = true;
            }
            else
            {
                BundleBGDownLoad.LoadBundleByMain = false;
            }

        }

        /// <summary>
        /// Builds a debug text with the loading count, the downLoading flag and one bundle name per
        /// loading id. Each id is looked up with the dictionary indexer, so it expects every
        /// loading id to still have a proxy.
        /// </summary>
        public string getLoadingInfo()
        {
            string loadingstr = string.Format("LoadingInfo : count:{0}\ndownLoading:{1}\n", loadingList.Count, downLoading);
            if (loadingList.Count > 0)
            {
                for (int i = 0; i < loadingList.Count; i++)
                {
                    loadingstr = string.Format("{0}{1}\n", loadingstr, bundleProxyDict[loadingList[i]].Info.Name);
                }
            }
            return loadingstr;
        }
        /// <summary>
        /// Releases everything the strategy tracks before the queues and proxies are dropped. The
        /// static package list and the static failure state are not reset here.
        /// </summary>
        public override void Shutdown()
        {
            strategy.UnloadAll();
            loadingList.Clear();
            standbyList.Clear();
            bundleProxyDict.Clear();
            base.Shutdown();
        }

        /// <summary>
        /// Cancels only bundles still waiting in standbyList. Each one's pending handle is
        /// interrupted with true and its proxy dropped, so a later request builds a fresh proxy and
        /// queues the bundle again. Bundles already loading or loaded keep their proxies.
        /// </summary>
        public override void ReStart()
        {
            for (int i = 0; i < standbyList.Count; ++i)
            {
                int bundleId = standbyList[i];
                BundleProxy bundle = null;
                if (bundleProxyDict.TryGetValue(bundleId, out bundle))
                {
                    if (bundle.Handle != null)
                        bundle.Handle.Interrupt(true);
                    bundleProxyDict.Remove(bundleId);
                }
            }
            standbyList.Clear();
            base.ReStart();
        }

        /// <summary>
        /// Calls Load first so the scene's bundle and its dependencies are in memory before
        /// SceneManager is asked for the scene by name. Load's return value is ignored, because
        /// BundleProxy gives null for any asset lookup in a scene bundle.
        /// </summary>
        public override bool LoadScene(string name)
        {
            Load(name, null);

            string sceneName = IOHelper.GetFileNameWithoutExt(name);
            SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);

            // The result only says that SceneManager knows a valid scene with this name after the
            // call.
            return SceneManager.GetSceneByName(sceneName).IsValid();
        }

        /// <summary>
        /// Starts the asynchronous unload only when a scene with this name is present, then
        /// releases the asset through Unload in both cases. The returned flag says whether the
        /// scene was found, not whether unloading has finished.
        /// </summary>
        public override bool UnloadScene(string name)
        {
            string sceneName = IOHelper.GetFileNameWithoutExt(name);

            Scene scene = SceneManager.GetSceneByName(sceneName);
            bool result = scene.IsValid();
            if (result)
                SceneManager.UnloadSceneAsync(sceneName);

            Unload(name);

            return result;
        }

        /// <summary>
        /// 资源是否已经在加载中
        /// </summary>
        public bool isLoad(int id)
        {
            BundleProxy proxy = null;
            if (bundleProxyDict.TryGetValue(id, out proxy))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Clears the shared failure state. The remote download loop, which idles while failCount
        /// has reached maxFail, then sends new requests, and bundle loads waiting on sendFailEvent
        /// go on. Both fields are static, so one call affects every loader.
        /// </summary>
        public static void RetryDownLoadAssets()
        {
            sendFailEvent = false;
            failCount = 0;
        }
        /// <summary>
        /// Linear search of the packaged list. The argument has to be hashed the same way
        /// LoadBundleAsyncImpl hashes a bundle name, with IOHelper.PathHashCode.
        /// </summary>
        public static bool HasBundleInPackage(int bundleNameHash)
        {
            if (hasBundleList.Contains(bundleNameHash))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Synchronous path. It resolves the asset's bundle, loads that bundle and every dependency
        /// bundle on the spot through LoadDependencies, then reads the asset from the proxy. The
        /// proxy lookup after LoadDependencies finds an entry because LoadDependencies creates a
        /// proxy for every bundle it touches. Any missing record or failed load returns null. A
        /// null from a scene bundle is expected and not logged. When the bundle has a Processor,
        /// the asset is replaced by whatever ProcessAsset returns.
        /// </summary>
        protected override Object LoadImpl(string name, Type type)
        {
            #region Get asset bundle information
            BundleInfo bundleInfo = this.GetBundleInfoAndCheck(name);
            if (bundleInfo == null)
                return null;


            AssetInfo assetInfo = database.GetAssetInfoByAssetPath(name);
            if (assetInfo == null)
            {
                Log.ErrorFormat("Failed to find asset information: {0}", name);
                return null;
            }

            if (!this.LoadDependencies(assetInfo))
                return null;

            BundleProxy bundle = null;
            if (!bundleProxyDict.TryGetValue(bundleInfo.Id, out bundle))
            {
                Log.ErrorFormat("Failed to find bundle proxy: {0}", bundleInfo.Name);
                return null;
            }
            #endregion

            Object asset = bundle.LoadAsset(assetInfo, type);
            if (asset == null)
            {
                if (!bundle.IsScene)
                    Log.Error("=======1==== Failed to load asset from bundle: " + assetInfo.AssetPathInBundle);
            }
            else if (bundleInfo.Processor != null)
                asset = bundleInfo.Processor.ProcessAsset(assetInfo.AssetPath, asset);

            return asset;
        }
        /// <summary>
        /// Asynchronous path. After the lookups it waits for LoadDependenciesAsync, which queues
        /// bundles for Update, then loads the asset through the proxy and completes the context
        /// with it, or with nothing on failure. Every early exit yields null once before
        /// completing, so the context is completed no earlier than the second step of this
        /// iterator. Each exit then yields CoroutineState.Break.
        /// </summary>
        protected override IEnumerator LoadAsyncImpl(AssetHandle context)
        {
            #region Get asset bundle information
            BundleInfo bundleInfo = this.GetBundleInfoAndCheck(context.Name);
            if (bundleInfo == null)
            {
                yield return null;
                context.Complete();
                yield return CoroutineState.Break;
            }

            AssetInfo assetInfo = database.GetAssetInfoByAssetPath(context.Name);
            if (assetInfo == null)
            {
                yield return null;
                Log.ErrorFormat("Failed to find asset information: {0}", context.Name);
                context.Complete();
                yield return CoroutineState.Break;
            }

            // yieldCount records whether anything was awaited at all. If nothing was, one null is
            // yielded before Complete, which keeps the rule that completion never happens in the
            // first step.
            int yieldCount = 0;
            {
                // LoadDependenciesAsync may already have completed the context and yielded Break
                // when a bundle record was missing. This loop forwards that value like any other.
                IEnumerator iter = this.LoadDependenciesAsync(context, assetInfo);
                while (iter.MoveNext())
                {
                    yieldCount++;
                    yield return iter.Current;
                }
            }

            BundleProxy bundleProxy = null;
            if (!bundleProxyDict.TryGetValue(bundleInfo.Id, out bundleProxy))
            {
                yield return null;
                Log.ErrorFormat("Failed to find bundle proxy: {0}", bundleInfo.Name);
                context.Complete();
                yield return CoroutineState.Break;
            }

            Object asset = null;
            {
                // The proxy's iterator yields the AssetBundleRequest first and the loaded asset
                // last. The loop stops at the first value that is a UnityEngine.Object, so the
                // request is forwarded for waiting while the asset is kept and not yielded. A null
                // final value is forwarded and counted like a wait.
                IEnumerator iter = bundleProxy.LoadAssetAsync(assetInfo, context.Type);
                while (iter.MoveNext())
                {
                    asset = iter.Current as Object;

                    if (asset != null) break;

                    yieldCount++;
                    yield return iter.Current;
                }
            }
            if (asset == null)
            {
                if (!bundleProxy.IsScene)
                    Log.Error("======2===== Failed to load asset from bundle: " + assetInfo.AssetPathInBundle);
            }
            else if (bundleInfo.Processor != null)
                asset = bundleInfo.Processor.ProcessAsset(assetInfo.AssetPath, asset);

            if (yieldCount == 0) yield return null;
            context.Complete(asset);
            #endregion
        }

        /// <summary>
        /// Maps the asset name to its id and the id to its bundle, then leaves the unload decision
        /// to the strategy. A name without a bundle record is ignored without a log entry.
        /// </summary>
        protected override void UnloadImpl(string name)
        {
            int assetId = AssetManager.AssetId(name);

            BundleInfo bundleInfo = database.GetBundleInfoByAssetId(assetId);
            if (bundleInfo == null)
                return;

            strategy.UnloadAsset(bundleInfo.Id, assetId);
        }

        /// <summary>
        /// Does not load the bundle. It only requires that a proxy for the scene's bundle already
        /// exists, and it does not check whether that proxy has finished loading. Without a proxy
        /// it logs, completes the context empty and yields Break.
        /// </summary>
        protected override IEnumerator LoadSceneAsyncImpl(AssetSceneHandle context)
        {
            BundleProxy bundle = null;

            int id = AssetManager.AssetId(context.Name);
            BundleInfo bundleInfo = database.GetBundleInfoByAssetId(id);
            if (bundleInfo != null)
            {
                bundleProxyDict.TryGetValue(bundleInfo.Id, out bundle);
            }

            if (bundle == null)
            {
                Log.ErrorFormat("Failed to load scene bundle: {0}", context.Name);
                context.Complete();
                yield return CoroutineState.Break;
            }

            string sceneName = IOHelper.GetFileNameWithoutExt(context.Name);
            AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
            // The scene operation is registered on the context, so anything waiting on the context
            // also waits for the scene load.
            context.Depend(new AsyncOperationHandle(operation));
            yield return operation;

            context.Complete();
        }
        /// <summary>
        /// Waits for the scene unload when the scene is present. Otherwise it yields one frame so
        /// completion is never immediate. After that it releases the asset through Unload and
        /// completes the context.
        /// </summary>
        protected override IEnumerator UnloadSceneAsyncImpl(AssetSceneHandle context)
        {
            string sceneName = IOHelper.GetFileNameWithoutExt(context.Name);
            Scene scene = SceneManager.GetSceneByName(sceneName);
            if (scene.IsValid())
            {
                AsyncOperation operation = SceneManager.UnloadSceneAsync(sceneName);
                context.Depend(new AsyncOperationHandle(operation));
                yield return operation;
            }
            else
            {
                yield return null;
            }

            Unload(context.Name);

            context.Complete();
        }
             
        /// <summary>
        /// Runs the base refresh and then asks the strategy to unload unused bundles. In deep mode
        /// the pair is repeated until one round ends with the same proxy count it started with. For
        /// example, counts 40, 32, 30, 30 take three rounds: 40 to 32, 32 to 30, and 30 to 30,
        /// which stops the loop.
        /// </summary>
        protected override IEnumerator RefreshAsyncImpl(YieldHandle handle, bool deepMode)
        {
            float beginTime = Time.realtimeSinceStartup;
            int lastCount = bundleProxyDict.Count;
            if (deepMode)
            {
                while (true)
                {
                    int current = bundleProxyDict.Count;
                    IEnumerator iter = base.RefreshAsyncImpl(handle, deepMode);
                    while (iter.MoveNext()) yield return iter.Current;
                    strategy.UnloadUnused();

                    if (current == bundleProxyDict.Count) break;
                }
            }
            else
            {
                IEnumerator iter = base.RefreshAsyncImpl(handle, deepMode);
                while (iter.MoveNext()) yield return iter.Current;
                strategy.UnloadUnused();
            }
            // Logs the mode, the elapsed milliseconds and the proxy count after and before the
            // refresh. The "#.##" format prints nothing for times that round to zero and ".5" for
            // half a millisecond.
            float usedTime = Time.realtimeSinceStartup - beginTime;
            string valueFormatStr = "<color=#FFA500>{0}</color>";
            Log.InfoFormat("<color=#7FFFD4>[GCAsset]:</color> Mode={0} Time={1}ms Count={2}/{3}", string.Format(valueFormatStr, deepMode ? "Deep" : "Normal"), string.Format(valueFormatStr, (usedTime * 1000f).ToString("#.##")), string.Format(valueFormatStr, bundleProxyDict.Count), string.Format(valueFormatStr, lastCount));
        }

        /// <summary>
        /// Reads the database bundle from the external location when the local version is marked
        /// external, otherwise from the built-in one. It loads the asset named "database", prepares
        /// and initializes it, and publishes it both on this loader and in the static
        /// BundleDatabase.DatabaseInstance. The database has to exist before any request, because
        /// every lookup in this class goes through it.
        /// </summary>
        private IEnumerator InitDatabase()
        {
            string databaseUrl = null;
            if (version.External)
            {
                databaseUrl = IOHelper.ExternalUrl("database.bundle");
            }
            else
            {
                databaseUrl = IOHelper.BuiltinUrl("database.bundle");
            }
            UnityWebRequest request = UnityWebRequest.GetAssetBundle(databaseUrl);
            yield return request.SendWebRequest();
            AssetBundle DBBundle = null;
            // A request that is not done or reports an error leaves DBBundle null. That case is
            // logged and answered with CoroutineState.Break.
            if (request.isDone)
            {
                if (string.IsNullOrEmpty(request.error))
                {
                    DBBundle = DownloadHandlerAssetBundle.GetContent(request);
                }
            }

            if (DBBundle == null)
            {
                Log.ErrorFormat("Failed to load database: {0}", databaseUrl);
                yield return CoroutineState.Break;
            }

            AssetBundleRequest DBRequest = DBBundle.LoadAssetAsync<BundleDatabase>("database");
            yield return DBRequest;

            BundleDatabase externalDatabase = DBRequest.asset as BundleDatabase;

            if (externalDatabase != null)
            {
                externalDatabase.Prepare();
                externalDatabase.Initialize();
            }
            // Unload(false) releases the bundle's file data but keeps objects already loaded from
            // it, so the database object stays usable after this.
            DBBundle.Unload(false);

            if (externalDatabase == null)
            {
                Log.ErrorFormat("Failed to load database: {0}", databaseUrl);
                yield return CoroutineState.Break;
            }
            database = externalDatabase;
            BundleDatabase.DatabaseInstance = database;
            Log.InfoFormat("PWTest <color=#7FFFD4>[Bundle]</color> Total Count: {0}", database.BundleInfos.Length);
        }
        /// <summary>
        /// Static, blocking variant that always reads the built-in database and does not depend on
        /// a loader instance or the local version. assetBundle is read straight after the WWW is
        /// created, with nothing yielding in between. The AssetBundle is neither unloaded nor
        /// returned, so the caller only receives the prepared database object, or null.
        /// </summary>
        public static BundleDatabase getBundleDatabase()
        {
            string databaseUrl = IOHelper.BuiltinUrl("database.bundle");
            WWW databaseWww = new WWW(databaseUrl);
            AssetBundle databaseAssetBundle = databaseWww.assetBundle;
            databaseWww.Dispose();
            databaseWww = null;
            if (databaseAssetBundle == null)
            {
                Log.ErrorFormat("Failed to load database file: {0}", databaseUrl);
                return null;
            }

            BundleDatabase TempDatabase = databaseAssetBundle.LoadAsset<BundleDatabase>("database");
            if (TempDatabase != null)
            {
                TempDatabase.Prepare();
                TempDatabase.Initialize();
            }
            return TempDatabase;
        }
        /// <summary>
        /// Queues every bundle listed in database.Basics, waits for all their handles, then checks
        /// each result. RequestLoadBundle returns the existing proxy for a repeated id, and a
        /// bundle that is already loaded has a null handle, so each pending handle appears once in
        /// the list.
        /// </summary>
        private IEnumerator InitBasics()
        {
            List<BundleHandle> basicHandleList = new List<BundleHandle>();

            int[] basicIds = database.Basics;
            for (int i = 0; i < basicIds.Length; ++i)
            {
                BundleInfo bundleInfo = database.GetBundleInfoByBundleId(basicIds[i]);
                if (bundleInfo == null)
                {
                    Log.ErrorFormat("Cannot find this basic asset from the database: {0}", basicIds[i]);
                    // A basic id with no record stops the sequence with Break before anything is
                    // waited on.
                    yield return CoroutineState.Break;
                }
                BundleProxy bundleProxy = this.RequestLoadBundle(bundleInfo);
                BundleHandle bundleHandle = bundleProxy.Handle;
                if (bundleHandle != null && !basicHandleList.Contains(bundleHandle))
                    basicHandleList.Add(bundleHandle);
            }
            // Yielding a handle lets the caller wait on it. The loads themselves are started by
            // Update from standbyList.
            for (int i = 0; i < basicHandleList.Count; ++i)
                yield return basicHandleList[i];

            for (int i = 0; i < basicHandleList.Count; ++i)
            {
                BundleHandle bundleHandle = basicHandleList[i];
                // Result is false when the bundle was completed with null, so one failed basic
                // bundle ends the sequence with Break.
                if (!bundleHandle.Result)
                {
                    Log.ErrorFormat("Failed to load basic bundle: {0}", bundleHandle.Info.Name);
                    yield return CoroutineState.Break;
                }
            }

            Log.InfoFormat("<color=#7FFFD4>[Bundle]</color> Basis Count: {0}", basicHandleList.Count);
        }
        /// <summary>
        /// Same queue-wait-check sequence as for the basic bundles, applied to database.Preloads.
        /// An empty preload list does nothing and yields nothing.
        /// </summary>
        private IEnumerator InitPreloads()
        {
            if (database.Preloads.Length > 0)
            {
                List<BundleHandle> preloadHandleList = new List<BundleHandle>();

                int[] preloadIds = database.Preloads;
                for (int i = 0; i < preloadIds.Length; ++i)
                {
                    BundleInfo bundleInfo = database.GetBundleInfoByBundleId(preloadIds[i]);
                    if (bundleInfo == null)
                    {
                        Log.ErrorFormat("Cannot find this preload asset from the database: {0}", preloadIds[i]);
                        yield return CoroutineState.Break;
                    }
                    BundleProxy bundleProxy = this.RequestLoadBundle(bundleInfo);
                    BundleHandle bundleHandle = bundleProxy.Handle;
                    if (bundleHandle != null && !preloadHandleList.Contains(bundleHandle))
                        preloadHandleList.Add(bundleHandle);
                }
                // Every distinct pending handle is yielded in order. A handle that finished
                // earlier is still yielded, and the caller decides how long that takes.
                for (int i = 0; i < preloadHandleList.Count; ++i)
                    yield return preloadHandleList[i];

                for (int i = 0; i < preloadHandleList.Count; ++i)
                {
                    BundleHandle bundleHandle = preloadHandleList[i];
                    if (!bundleHandle.Result)
                    {
                        Log.ErrorFormat("Failed to load preload bundle: {0}", bundleHandle.Info.Name);
                        yield return CoroutineState.Break;
                    }
                }

                Log.InfoFormat("<color=#7FFFD4>[Bundle]</color> Preload Count: {0}", preloadHandleList.Count);
            }
        }
        /// <summary>
        /// Started by Update for one bundle. It chooses the local location, tries the bundle's
        /// LoadMethod until it succeeds or maxFail failed passes have been counted, and then hands
        /// the result, which may be null, to the proxy. The proxy completes the handle and informs
        /// the strategy.
        /// </summary>
        private IEnumerator LoadBundleAsyncImpl(BundleProxy bundle)
        {
            BundleHandle handle = bundle.Handle;
            AssetBundle assetBundle = null;
            BundleInfo bundleInfo = bundle.Info;

            string bundleName = string.Format("{0}{1}", bundleInfo.Name, ".bundle");
            string bundleURL = "";
            string bundlePath = "";
            // With background download on, a bundle missing from the packaged list is read from
            // the external location. Otherwise, including when background download is off, it is
            // read from the built-in one. The packaged list stores path hashes, so the name is
            // hashed before the lookup.
            if (BundleBGDownLoad.IsOpen && !HasBundleInPackage(IOHelper.PathHashCode(bundleInfo.Name)))
            {
                bundleURL = IOHelper.ExternalUrl(bundleName);
                bundlePath = IOHelper.ExternalPath(bundleName);
            }
            else
            {
                bundleURL = IOHelper.BuiltinUrl(bundleName);
                bundlePath = IOHelper.BuiltinPath(bundleName);

            }

            // Windows editor aid: copies each bundle actually loaded into Temp/first beside the
            // Assets folder, overwriting older copies. It logs when the bundle is not set to
            // LoadFromCacheOrDownloadAndSaveData and when the source file is missing, and loading
            // goes on in both cases.
            if (BundleBGDownLoad.IsCopyUsedBundle && Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (bundleInfo.LoadMethod != BundleLoadMethod.LoadFromCacheOrDownloadAndSaveData)
                {
                    Log.Error("LoadBundleAsyncImpl ==> bundleInfo.LoadMethod : " + bundleInfo.LoadMethod + " ==> " + bundleURL);
                }
                string bundleFilename = string.Format("{0}{1}", bundleInfo.Name, ".bundle");
                //复制用到的ab到temp/first
                string copyPath = IOHelper.Combine(Application.dataPath, "../Temp/first/" + bundleFilename);
                IOHelper.CreateDirectory(copyPath);
                if(File.Exists(bundlePath))
                    File.Copy(bundlePath, copyPath, true);
                else
                    Log.Error("LoadBundleAsyncImpl ==> not found : " + bundlePath);
            }

            // Announces the load with the bundle's OriginalNameHash before the first attempt.
            if (LoadBundleEvent != null)
                LoadBundleEvent(bundleInfo.OriginalNameHash);

            string error = "";
            int bundleLoadFailCount = 0;
            // Each pass makes one attempt and leaves on success. With maxFail at 1 there is a
            // single attempt: a failure raises bundleLoadFailCount to 1, and the next pass stops.
            // That single attempt can still include the remote fallback.
            while (true)
            {
                // The first basic bundle is never read here. The bundle already held in
                // Launcher.Instance.BasicsAssetBundleList[0] is taken after one frame.
                if (database.Basics.Length > 0 && bundleInfo.Id == database.Basics[0])
                {
                    assetBundle = Launcher.Instance.BasicsAssetBundleList[0];
                    yield return null;
                    break;
                }
                if (bundleLoadFailCount >= maxFail)
                    break;

                //如果下载失败等待
                while (sendFailEvent)
                {
                    // Waits one frame at a time while the download failure event is outstanding,
                    // so no new attempt starts until RetryDownLoadAssets clears sendFailEvent.
                    yield return null;
                }

                switch (bundleInfo.LoadMethod)
                {
                    // Plain WWW read of the chosen URL. The request is registered on the handle
                    // while it runs and is removed and disposed on both the success and the error
                    // branch.
                    case BundleLoadMethod.LoadFromCacheOrDownload:
                        WWW www = new WWW(bundleURL);
                        var wwwRequest = new WWWHandle(www);
                        handle.Depend(wwwRequest);
                        yield return www;

                        if (string.IsNullOrEmpty(www.error))
                        {
                            assetBundle = www.assetBundle;
                            handle.Undepend(wwwRequest);
                            www.Dispose();
                            www = null;
                        }
                        else
                        {
                            error = www.error;
                            handle.Undepend(wwwRequest);
                            www.Dispose();
                            www = null;

                            // If the direct load fails, the bundle is fetched from the download
                            // server through DownLoadBundleByAB. The result is either an
                            // AssetBundle from the request or raw bytes loaded from memory.
                            var bundleDownloadInfo = new BundleDownloadInfo(bundleInfo);
                            var iter2 = DownLoadBundleByAB(bundleDownloadInfo, handle, BundleBGDownLoad.RemoteUrl(bundleName));
                            while (iter2.MoveNext()) yield return iter2.Current;

                            // When background download is off, DownLoadBundleByAB returns at once
                            // and leaves bundleDownloadInfo untouched. error is overwritten with
                            // the name of the download's error code, which is "succeed" after a
                            // successful fallback.
                            assetBundle = bundleDownloadInfo.AB != null ? bundleDownloadInfo.AB : AssetBundle.LoadFromMemory(bundleDownloadInfo.Data);
                            error = bundleDownloadInfo.errCode.ToString();
                        }
                        break;

                    case BundleLoadMethod.LoadFromCacheOrDownloadAndSaveData:
                        // Goes through Unity's bundle cache for this URL, keyed by
                        // bundleInfo.Version and checked against bundleInfo.CRC. A failure falls
                        // back to the same remote download as the plain WWW case.
                        WWW cacheWww = WWW.LoadFromCacheOrDownload(bundleURL, bundleInfo.Version, bundleInfo.CRC);
                        var request2 = new WWWHandle(cacheWww);
                        handle.Depend(request2);
                        yield return cacheWww;

                        if (string.IsNullOrEmpty(cacheWww.error))
                        {
                            assetBundle = cacheWww.assetBundle;
                            handle.Undepend(request2);
                            cacheWww.Dispose();
                            cacheWww = null;
                        }
                        else
                        {
                            error = cacheWww.error;
                            handle.Undepend(request2);
                            cacheWww.Dispose();
                            cacheWww = null;

                            var bundleDownloadInfo = new BundleDownloadInfo(bundleInfo);
                            var iter2 = DownLoadBundleByAB(bundleDownloadInfo, handle, BundleBGDownLoad.RemoteUrl(bundleName));
                            while (iter2.MoveNext()) yield return iter2.Current;

                            assetBundle = bundleDownloadInfo.AB != null ? bundleDownloadInfo.AB : AssetBundle.LoadFromMemory(bundleDownloadInfo.Data);
	                        error = bundleDownloadInfo.errCode.ToString();
                        }
                        break;

                    case BundleLoadMethod.LoadFromFileAsync:
                        // Reads the file with a CRC check and has no remote fallback, so a missing
                        // or mismatching file gives a null bundle. The operation is registered on
                        // the handle and is not removed from it afterwards.
                        AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(bundlePath, bundleInfo.CRC);
                        handle.Depend(new AsyncOperationHandle(request));

                        yield return request;

                        assetBundle = request.assetBundle;

                        break;
                }
                // Only a null bundle counts as a failed pass. The error text shown is the one left
                // by the latest attempt.
                if (assetBundle == null)
                {
                    Log.Error("PWTest assetBundle == null " + bundleURL + "\n ==> bundleInfo.LoadMethod : " + bundleInfo.LoadMethod + "\n ==> error : " + error + "\n ==> bundleLoadFailCount :" + bundleLoadFailCount);
                    bundleLoadFailCount++;
                }
                else
                    break;

            }
            // The concurrency slot is freed before the result is delivered, so a later Update can
            // start the next queued bundle.
            loadingList.Remove(bundleInfo.Id);

            if (assetBundle == null)
            {
                Log.Error("Failed to load asset file: " + bundleURL + "\n ==> bundleInfo.LoadMethod : " + bundleInfo.LoadMethod + "\n ==> error : " + error);
            }
            else if (bundleInfo.Processor != null)
                bundleInfo.Processor.ProcessBundle(assetBundle);

            // Also called with null, so the pending handle is completed in every case and waiters
            // are released, with Result false after a failure.
            bundle.OnBundleLoaded(assetBundle);
        }

        /// <summary>
        /// Downloads raw bundle bytes into bundleDownloadInfo and can resume a partial download.
        /// The instance flag downLoading lets only one of the two download routines run at a time,
        /// and other callers wait a frame at a time. A fresh try sends no Range header and expects
        /// 200 with the whole file. With bytes already held it asks for the rest and expects 206.
        /// Each failed try raises the static failCount, and at maxFail the routine raises the
        /// failure event once and idles until RetryDownLoadAssets resets the count. With background
        /// download off it does nothing.
        /// </summary>
        private IEnumerator DownLoadBundle(BundleDownloadInfo bundleDownloadInfo, BundleHandle handle, string BundleURL)
        {
            if (BundleBGDownLoad.IsOpen)
            {
                while (downLoading)
                {
                    yield return null;
                }
                downLoading = true;

                BundleInfo bundleInfo = bundleDownloadInfo.Info;

                string bundleName = string.Format("{0}{1}", bundleInfo.Name, ".bundle");
                string url = BundleURL;

                while (true)
                {
                    if (failCount >= maxFail)
                    {
                        if (DownLoadBundleFailEvent != null)
                        {
                            if (!sendFailEvent)
                            {
                                sendFailEvent = true;
                                DownLoadBundleFailEvent(bundleInfo.Name, bundleDownloadInfo.errCode);
                            }
                        }
                        yield return null;
                        continue;
                    }

                    UnityWebRequest request = UnityWebRequest.Get(url);
                    request.timeout = 60;
                    if (bundleDownloadInfo.DataLength != 0)
                    {
                        // Example: with 4096 bytes already held the header is "bytes=4096-",
                        // asking for byte 4096 to the end of the file.
                        request.SetRequestHeader("Range", "bytes=" + bundleDownloadInfo.DataLength + "-");
                    }

                    var operation = request.Send();

                    var requestOperation = new AsyncOperationHandle(operation);
                    handle.Depend(requestOperation);

                    yield return operation;

                    if (!request.isDone)
                    {
                        Log.Error("PWTest:UnityWebRequest error is not done ==> url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName);
                        failCount++;
                        bundleDownloadInfo.errCode = BundleDownLoadError.download;
                        bundleDownloadInfo.CleanData();
                        handle.Undepend(requestOperation);
                        request.Dispose();
                        continue;
                    }

                    bool noError = string.IsNullOrEmpty(request.error);
                    if (noError && request.responseCode == 200)
                    {
                        //整包数据
                        if (bundleDownloadInfo.DataLength == 0)
                        {
                            // For a whole-file response Content-Length is the full size.
                            // long.Parse throws if that header is missing.
                            bundleDownloadInfo.TotalLength = long.Parse(request.GetResponseHeader("Content-Length"));
                        }

                        byte[] data = request.downloadHandler.data;
                        // The body has to match the expected total exactly and be non-empty. On a
                        // mismatch nothing is stored and the count of held bytes stays as it was,
                        // so the next try asks for the same range again.
                        long fileLength = data.Length;
                        //数据块异常
                        if (bundleDownloadInfo.TotalLength != fileLength || fileLength == 0)
                        {
                            Log.Error("PWTest:UnityWebRequest error totalLength != fileLength || fileLength == 0 \n" + "==> url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName + "\n" + bundleDownloadInfo.TotalLength + "/" + fileLength);
                            failCount++;
                            bundleDownloadInfo.errCode = BundleDownLoadError.download;
                            handle.Undepend(requestOperation);
                            request.Dispose();
                        }
                        else
                        {
                            bundleDownloadInfo.Data = data;
                            handle.Undepend(requestOperation);
                            request.Dispose();
                            break;
                        }
                    }
                    else if (noError && request.responseCode == 206)
                    {
                        //断点续传数据
                        if (bundleDownloadInfo.DataLength == 0)
                        {
                            // InitData receives this response's Content-Length when nothing is
                            // held yet, and that sets the total that later parts are measured
                            // against.
                            bundleDownloadInfo.InitData(long.Parse(request.GetResponseHeader("Content-Length")));
                        }

                        byte[] data = request.downloadHandler.data;
                        // Completeness is checked on held plus received bytes. For example, 4096
                        // held plus 6144 received must equal a total of 10240 before the data is
                        // appended and the loop ends.
                        long fileLength = bundleDownloadInfo.DataLength + data.Length;
                        //数据块异常
                        if (bundleDownloadInfo.TotalLength != fileLength || fileLength == 0)
                        {
                            Log.Error("PWTest:UnityWebRequest error totalLength != fileLength || fileLength == 0 \n" + "==> url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName + "\n" + bundleDownloadInfo.TotalLength + "/" + fileLength);
                            failCount++;
                            bundleDownloadInfo.errCode = BundleDownLoadError.download;
                            handle.Undepend(requestOperation);
                            request.Dispose();
                        }
                        else
                        {
                            bundleDownloadInfo.AppendData(data, data.Length);
                            handle.Undepend(requestOperation);
                            request.Dispose();
                            break;
                        }
                    }
                    else if (request.error == "Request timeout")
                    {
                        //超时，保存已下载的数据后继续下载
                        if (bundleDownloadInfo.DataLength == 0)
                        {
                            // On timeout the partial body is appended and the loop sends a new
                            // request from the new offset without counting a failure. A timeout
                            // that delivers no bytes at all is counted.
                            bundleDownloadInfo.InitData(long.Parse(request.GetResponseHeader("Content-Length")));
                        }

                        byte[] data = request.downloadHandler.data;
                        long fileLength = bundleDownloadInfo.DataLength + data.Length;
                        if (fileLength == 0)
                        {
                            Log.Error("PWTest:UnityWebRequest error totalLength != fileLength || fileLength == 0 \n" + "==> url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName + "\n" + bundleDownloadInfo.TotalLength + "/" + fileLength);
                            failCount++;
                            bundleDownloadInfo.errCode = BundleDownLoadError.download;
                            handle.Undepend(requestOperation);
                            request.Dispose();
                        }
                        else
                        {
                            bundleDownloadInfo.AppendData(data, data.Length);
                            handle.Undepend(requestOperation);
                            request.Dispose();
                        }
                    }
                    else
                    {
                        //什么错误，直接重启下载
                        Log.Error("PWTest:UnityWebRequest error unknow error or code \n url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName);
                        // Any other outcome discards the partial data, so the next try downloads
                        // the whole file again without a Range header.
                        failCount++;
                        bundleDownloadInfo.errCode = BundleDownLoadError.download;
                        bundleDownloadInfo.CleanData();
                        handle.Undepend(requestOperation);
                        request.Dispose();
                    }
                }
                // Clearing the flag lets the next waiting download routine start.
                downLoading = false;
            }
        }
        /// <summary>
        /// Remote fallback used by LoadBundleAsyncImpl. It requests the bundle with
        /// UnityWebRequest.GetAssetBundle, passing the bundle's version and CRC, and stores the
        /// resulting AssetBundle in bundleDownloadInfo.AB with the code succeed. It shares the
        /// downLoading flag with the byte download, so only one remote request runs at a time. Each
        /// failure discards held data, counts against the static failCount and retries. With
        /// background download off it returns without doing anything.
        /// </summary>
        private IEnumerator DownLoadBundleByAB(BundleDownloadInfo bundleDownloadInfo, BundleHandle handle, string bundleURL)
        {
            if (BundleBGDownLoad.IsOpen)
            {
                while (downLoading)
                {
                    yield return null;
                }
                downLoading = true;

                BundleInfo bundleInfo = bundleDownloadInfo.Info;

                string bundleName = string.Format("{0}{1}", bundleInfo.Name, ".bundle");
                string url = bundleURL;

                while (true)
                {
                    // With maxFail at 1 the first failed request already stops new requests. The
                    // event is raised once, and the loop then idles a frame at a time while still
                    // holding downLoading, which keeps every other remote download waiting until
                    // RetryDownLoadAssets resets failCount to 0.
                    if (failCount >= maxFail)
                    {
                        if (DownLoadBundleFailEvent != null)
                        {
                            if (!sendFailEvent)
                            {
                                sendFailEvent = true;
                                DownLoadBundleFailEvent(bundleInfo.Name, bundleDownloadInfo.errCode);
                            }
                        }
                        yield return null;
                    }
                    else
                    {
                        UnityWebRequest request = UnityWebRequest.GetAssetBundle(url, bundleInfo.Version, bundleInfo.CRC);
                        request.timeout = 60;
                        // A Range header is added only when bytes are already held. This routine
                        // itself never stores bytes and discards them on every failure.
                        if (bundleDownloadInfo.DataLength != 0)
                        {
                            request.SetRequestHeader("Range", "bytes=" + bundleDownloadInfo.DataLength + "-");
                        }

                        var operation = request.Send();

                        var requestOperation = new AsyncOperationHandle(operation);
                        handle.Depend(requestOperation);

                        yield return operation;

                        if (request.isDone)
                        {
                            if (string.IsNullOrEmpty(request.error))
                            {
                                bundleDownloadInfo.AB = DownloadHandlerAssetBundle.GetContent(request);
                                bundleDownloadInfo.errCode = BundleDownLoadError.succeed;

                                if (BundleBGDownLoad.IsOpen)
                                {
                                    // Passes the path hash of the bundle's name to the background
                                    // downloader, hashed the same way as the packaged list.
                                    BundleBGDownLoad.WriteLoaderBundleID(IOHelper.PathHashCode(bundleDownloadInfo.InfoName));
                                }

                                handle.Undepend(requestOperation);
                                request.Dispose();

                                break;
                            }
                            //什么错误，直接重启下载
                            Log.Error("PWTest:UnityWebRequest error unknow error or code \n url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName);
                            failCount++;
                            bundleDownloadInfo.errCode = BundleDownLoadError.download;
                            bundleDownloadInfo.CleanData();
                            handle.Undepend(requestOperation);
                            request.Dispose();
                        }
                        else
                        {
                            Log.Error("PWTest:UnityWebRequest error is not done ==> url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName);
                            failCount++;
                            bundleDownloadInfo.errCode = BundleDownLoadError.download;
                            bundleDownloadInfo.CleanData();
                            handle.Undepend(requestOperation);
                            request.Dispose();
                        }
                    }
                }
                downLoading = false;
            }
        }
        /// <summary>
        /// Requests the bundles of the parent asset and of each listed dependency, then waits for
        /// every distinct pending bundle handle. After that it loads each dependency asset, but not
        /// the parent, with its sub-assets in a separate coroutine and waits for those too. Each
        /// dependency asset handle is also registered on the context through Depend. The parent
        /// asset itself is loaded afterwards by LoadAsyncImpl.
        /// </summary>
        private IEnumerator LoadDependenciesAsync(AssetHandle context, AssetInfo parentAssetInfo)
        {
            List<BundleHandle> bundleHandleList = new List<BundleHandle>();
            Dictionary<AssetInfo, BundleProxy> assetProxyDict = new Dictionary<AssetInfo, BundleProxy>();

            List<AssetInfo> assetInfoList = new List<AssetInfo>();
            assetInfoList.Add(parentAssetInfo);
            // Only the direct Dependencies list stored for the asset is used; it is not expanded
            // any further here.
            assetInfoList.AddRange(parentAssetInfo.Dependencies);
            for (int i = 0; i < assetInfoList.Count; ++i)
            {
                AssetInfo assetInfo = assetInfoList[i];
                BundleProxy bundleProxy = this.RequestLoadBundle(assetInfo);
                // A missing bundle record completes the context empty and yields Break, which
                // LoadAsyncImpl forwards.
                if (bundleProxy == null)
                {
                    yield return null;
                    context.Complete();
                    yield return CoroutineState.Break;
                }

                // Dictionary.Add expects each dependency AssetInfo to occur only once in the list.
                if (assetInfo != parentAssetInfo)
                    assetProxyDict.Add(assetInfo, bundleProxy);

                BundleHandle bundleHandle = bundleProxy.Handle;
                // Handles are deduplicated because several assets can share one bundle. Bundles
                // that are already loaded have a null handle and are not waited on.
                if (bundleHandle != null && !bundleHandleList.Contains(bundleHandle))
                    bundleHandleList.Add(bundleHandle);
            }

            for (int i = 0; i < bundleHandleList.Count; ++i)
            {
                BundleHandle bundleHandle = bundleHandleList[i];
                // Bundles loaded in the meantime are skipped without costing a frame.
                if (!bundleHandle.IsCompleted) yield return bundleHandle;
            }

            List<AssetHandle> assetHandleList = new List<AssetHandle>();
            var iter2 = assetProxyDict.GetEnumerator();
            while (iter2.MoveNext())
            {
                AssetInfo assetInfo = iter2.Current.Key;
                BundleProxy bundleProxy = iter2.Current.Value;

                AssetHandle assetHandle = new AssetHandle(assetInfo.AssetPathInBundle);
                // Launcher.StartCoroutineE may return null, and in that case only the asset handle
                // itself is tracked.
                Coroutine coroutine = Launcher.StartCoroutineE(bundleProxy.LoadAssetAsync(assetInfo, assetHandle));
                if (coroutine != null) assetHandle.Depend(coroutine);
                context.Depend(assetHandle);
                assetHandleList.Add(assetHandle);
            }

            for (int i = 0; i < assetHandleList.Count; ++i)
            {
                AssetHandle assetHandle = assetHandleList[i];
                // An asset handle that finished already is skipped, so this waits only on loads
                // still running.
                if (!assetHandle.IsCompleted) yield return assetHandle;
            }
        }
        /// <summary>
        /// Maps an asset to its bundle record and returns or creates that bundle's proxy. Returns
        /// null, with a log entry, when the asset has no bundle record.
        /// </summary>
        private BundleProxy RequestLoadBundle(AssetInfo assetInfo)
        {
            BundleInfo bundleInfo = database.GetBundleInfoByAssetId(assetInfo.Id);
            if (bundleInfo == null)
            {
                Log.ErrorFormat("Failed to find bundle info: {0}", assetInfo.AssetPath);
                return null;
            }
            return RequestLoadBundle(bundleInfo);
        }
        /// <summary>
        /// Creates the proxy only on the first request, with a fresh handle, and queues the id in
        /// standbyList for Update. A repeated request returns the same proxy whether it is queued,
        /// loading, loaded or failed, so a bundle is loaded once for as long as its proxy stays in
        /// the dictionary.
        /// </summary>
        private BundleProxy RequestLoadBundle(BundleInfo bundleInfo)
        {
            BundleProxy bundle = null;
            if (!bundleProxyDict.TryGetValue(bundleInfo.Id, out bundle))
            {
                BundleHandle handle = new BundleHandle(bundleInfo);
                bundle = new BundleProxy(strategy, bundleInfo, handle);
                bundleProxyDict.Add(bundleInfo.Id, bundle);
                standbyList.Add(bundleInfo.Id);
            }
            return bundle;
        }
        /// <summary>
        /// Blocking bundle load for the synchronous path, with the same external or built-in choice
        /// as the asynchronous path. The file and memory methods always end in OnBundleLoaded, also
        /// with null, so any pending handle gets completed. Any other LoadMethod logs and returns
        /// null without calling OnBundleLoaded, and the proxy stays as it was.
        /// </summary>
        private AssetBundle LoadBundleImpl(BundleProxy bundle)
        {
            BundleInfo bundleInfo = bundle.Info;

            string bundleName = string.Format("{0}{1}", bundleInfo.Name, ".bundle");
            string bundleURL = null;
            string bundlePath = null;
            if (BundleBGDownLoad.IsOpen && !HasBundleInPackage(IOHelper.PathHashCode(bundleInfo.Name)))
            {
                bundleURL = IOHelper.ExternalUrl(bundleName);
                bundlePath = IOHelper.ExternalPath(bundleName);
            }
            else
            {
                bundleURL = IOHelper.BuiltinUrl(bundleName);
                bundlePath = IOHelper.BuiltinPath(bundleName);
            }

            if (bundleInfo.LoadMethod == BundleLoadMethod.LoadFromFileAsync)
            {
                // Same file read as the asynchronous LoadFromFileAsync case, but blocking. The
                // Processor runs only for a loaded bundle.
                AssetBundle _assetBundle = AssetBundle.LoadFromFile(bundlePath, bundleInfo.CRC);
                if (_assetBundle != null)
                {
                    if (bundleInfo.Processor != null)
                        bundleInfo.Processor.ProcessBundle(_assetBundle);
                }
                bundle.OnBundleLoaded(_assetBundle);

                return _assetBundle;
            }
            else if (bundleInfo.LoadMethod == BundleLoadMethod.LoadFromMemoryDirectory)
            {
                // A missing or empty file is reported to the proxy as a failed load.
                byte[] bytes = IOHelper.ReadAllBytes(bundlePath);
                if (bytes == null || bytes.Length == 0)
                {
                    bundle.OnBundleLoaded(null);
                    return null;
                }

                AssetBundle _assetBundle = AssetBundle.LoadFromMemory(bytes, bundleInfo.CRC);
                if (_assetBundle != null)
                {
                    if (bundleInfo.Processor != null)
                        bundleInfo.Processor.ProcessBundle(_assetBundle);
                }

                bundle.OnBundleLoaded(_assetBundle);

                return _assetBundle;
            }

            else if (bundleInfo.LoadMethod == BundleLoadMethod.LoadFromMemoryDirectoryEncrypt)
            {
                byte[] bytes = IOHelper.ReadAllBytes(bundlePath);
                if (bytes == null || bytes.Length == 0)
                {
                    bundle.OnBundleLoaded(null);
                    return null;
                }
                Log.Error("bundlePath =======1=========" + bundlePath);
                // DecryptBundle changes the bytes in place before wrapping them in a stream.
                Stream stream = DecryptBundle(bytes);

                AssetBundle _assetBundle = AssetBundle.LoadFromStream(stream, bundleInfo.CRC);

                if (_assetBundle != null)
                {
                    if (bundleInfo.Processor != null)
                        bundleInfo.Processor.ProcessBundle(_assetBundle);
                }

                bundle.OnBundleLoaded(_assetBundle);

                return _assetBundle;
            }

            else
            {
                Log.ErrorFormat("The asset does not support synchronous loading method: {0}", bundleInfo.Name);
                return null;
            }
        }

        /// <summary>
        /// 解密二进制流
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        static Stream DecryptBundle(byte[] array)
        {
            // XORs every byte with EncryptKey in place, so the caller's array is changed and then
            // wrapped by the MemoryStream rather than copied. XOR with the same key undoes itself:
            // applying it twice gives back the original bytes.
            for (int i = 0; i < array.Length; ++i)
            {
                byte b = array[i];
                array[i] = (byte)(b ^ EncryptKey);
            }

            return new MemoryStream(array);
        }
        /// <summary>
        /// 读取资源依赖关系
        /// </summary>
        private bool LoadDependencies(AssetInfo parentAssetInfo)
        {
            // For the parent and each listed dependency it finds the bundle and acts on the
            // proxy's state. With no proxy yet, it creates one without a handle and loads the
            // bundle now. With a proxy whose handle is null, the bundle was already loaded or
            // already failed, and nothing is done. With a proxy that still has a handle, the
            // pending load is pulled from both queues, the handle is interrupted and the bundle is
            // loaded now. Returns false only when a record is missing or a bundle fails to load. A
            // failed dependency asset is logged and ignored.
            Dictionary<AssetInfo, BundleProxy> assetProxyDict = new Dictionary<AssetInfo, BundleProxy>();

            List<AssetInfo> assetInfoList = new List<AssetInfo>();
            assetInfoList.Add(parentAssetInfo);
            assetInfoList.AddRange(parentAssetInfo.Dependencies);
            for (int i = 0; i < assetInfoList.Count; ++i)
            {
                AssetInfo assetInfo = assetInfoList[i];
                BundleInfo bundleInfo = database.GetBundleInfoByAssetId(assetInfo.Id);
                if (bundleInfo == null)
                {
                    Log.ErrorFormat("Failed to find dependency bundle info: {0}", assetInfo.AssetPath);
                    return false;
                }

                BundleProxy bundleProxy = null;
                if (!bundleProxyDict.TryGetValue(bundleInfo.Id, out bundleProxy))
                {
                    bundleProxy = new BundleProxy(strategy, bundleInfo, null);
                    bundleProxyDict.Add(bundleInfo.Id, bundleProxy);
                }
                else if (bundleProxy.Handle == null)
                {
                    if (assetInfo != parentAssetInfo)
                        assetProxyDict.Add(assetInfo, bundleProxy);

                    // 依赖资源已经加载并且已经准备好
                    continue;
                }

                // 依赖资源尚未加载,立刻同步加载
                if (assetInfo != parentAssetInfo)
                    assetProxyDict.Add(assetInfo, bundleProxy);

                if (bundleProxy.Handle != null)
                {
                    standbyList.Remove(bundleInfo.Id);
                    loadingList.Remove(bundleInfo.Id);
                    // Interrupt is passed false here, while the cancel paths pass true.
                    // LoadBundleImpl then completes this same handle through OnBundleLoaded.
                    bundleProxy.Handle.Interrupt(false);
                }
                AssetBundle assetBundle = this.LoadBundleImpl(bundleProxy);

                if (assetBundle == null)
                {
                    Log.ErrorFormat("Failed to load dependency bundle: {0}", bundleInfo.Name);
                    return false;
                }
            }

            // Each dependency asset is read synchronously so the strategy records it as loaded.
            // The parent asset is left for LoadImpl.
            var iter2 = assetProxyDict.GetEnumerator();
            while (iter2.MoveNext())
            {
                AssetInfo assetInfo = iter2.Current.Key;
                BundleProxy bundleProxy = iter2.Current.Value;
                Object asset = bundleProxy.LoadAsset(assetInfo, null);
                // BundleProxy.LoadAsset returns null for assembly bundles, so that null is not
                // reported.
                if (asset == null && !bundleProxy.IsAssembly)
                {
                    Log.ErrorFormat("Failed to load dependency asset: {0}", assetInfo.AssetPath);
                }
            }
            return true;
        }
        /// <summary>
        /// Turns the asset name into an asset id with AssetManager.AssetId and then into a bundle
        /// record. Logs and returns null when the database has no bundle for that id.
        /// </summary>
        private BundleInfo GetBundleInfoAndCheck(string name)
        {
            int assetId = AssetManager.AssetId(name);

            BundleInfo bundleInfo = database.GetBundleInfoByAssetId(assetId);
            if (bundleInfo == null)
            {
                Log.ErrorFormat("Failed to find asset: {0}", name);
                return null;
            }

            return bundleInfo;
        }
        /// <summary>
        /// Returns true when the id has no proxy afterwards, including when it never had one, and
        /// false for a persistent bundle, which is kept. A bundle with a pending handle is taken
        /// off both queues and interrupted before its proxy is dropped. Only the proxy entry is
        /// removed here; the AssetBundle itself is not unloaded.
        /// </summary>
        internal bool RequestUnloadBundle(int bundleId)
        {
            BundleProxy bundle = null;
            if (!bundleProxyDict.TryGetValue(bundleId, out bundle))
                return true;

            if (bundle.Info.Persistent) return false;

            BundleHandle handle = bundle.Handle;
            if (handle != null && !handle.IsCompleted)
            {
                standbyList.Remove(bundle.Info.Id);
                loadingList.Remove(bundle.Info.Id);
                handle.Interrupt(true);
            }
            bundleProxyDict.Remove(bundleId);

            return true;
        }
        /// <summary>
        /// One instance per entry in bundleProxyDict. It holds the bundle record, the pending
        /// handle and the loaded AssetBundle, and reports every bundle and asset load to the
        /// strategy. The handle is null once loading has ended, and from the start for proxies
        /// created by the synchronous path.
        /// </summary>
        private class BundleProxy
        {
            public BundleInfo Info
            {
                get { return info; }
            }
            public BundleHandle Handle
            {
                get { return handle; }
            }
            public bool IsScene
            {
                // Reads false until an AssetBundle has been stored, and also false after a failed
                // load.
                get { return bundle == null ? false : bundle.isStreamedSceneAssetBundle; }
            }
            public bool IsAssembly
            {
                // Decided by the type of the bundle's Processor, but it reads false until an
                // AssetBundle has been stored.
                get { return bundle == null ? false : info.Processor is BundleAssembliesProcessor; }
            }

            public BundleProxy(BundleUnloadStrategy strategy, BundleInfo info, BundleHandle handle)
            {
                this.strategy = strategy;
                this.info = info;
                this.handle = handle;
                this.bundle = null;
            }
            /// <summary>
            /// Stores the result and registers a non-null bundle with the strategy. It then
            /// completes the handle with the bundle and drops it, so Handle is null after the first
            /// call and a second call completes nothing.
            /// </summary>
            public void OnBundleLoaded(AssetBundle bundle)
            {
                Profiler.BeginSample("BundleProxy.OnBundleLoaded");
                this.bundle = bundle;

                if (bundle != null)
                {
                    strategy.OnBundleLoaded(info.Id, bundle);
                }
                else
                {
                    Log.ErrorFormat("Failed to load asset bundle: {0}", info.Name);
                }

                if (handle != null)
                {
                    handle.Complete(bundle);
                    handle = null;
                }

                Profiler.EndSample();
            }
            /// <summary>
            /// Gives null, with a log entry, when the bundle is missing. Gives null without a log
            /// entry for scene and assembly bundles. A null type means UnityEngine.Object. Only a
            /// non-null asset is reported to the strategy, wrapped in a one-element array.
            /// </summary>
            public Object LoadAsset(AssetInfo assetInfo, Type type)
            {
                if (bundle == null)
                {
                    Log.ErrorFormat("Invalid asset bundle: {0}", info.Name);
                    return null;
                }
                else if (bundle.isStreamedSceneAssetBundle)
                {
                    return null;
                }
                else if (IsAssembly)
                {
                    return null;
                }

                type = type != null ? type : typeof(UnityEngine.Object);
                Object asset = bundle.LoadAsset(assetInfo.AssetPathInBundle, type);

                if (asset != null)
                {
                    strategy.OnAssetLoaded(info.Id, assetInfo.Id, new[] { asset });
                }
                return asset;
            }
            /// <summary>
            /// Yields the AssetBundleRequest first and then the asset, possibly null, as its final
            /// value; LoadAsyncImpl takes its result from that last value. The guard exits yield
            /// nothing at all.
            /// </summary>
            public IEnumerator LoadAssetAsync(AssetInfo assetInfo, Type type)
            {
                if (bundle == null)
                {
                    Log.ErrorFormat("Invalid asset bundle: {0}", info.Name);
                    yield break;
                }
                else if (bundle.isStreamedSceneAssetBundle)
                {
                    yield break;
                }
                else if (IsAssembly)
                {
                    yield break;
                }

                type = type != null ? type : typeof(UnityEngine.Object);
                AssetBundleRequest request = bundle.LoadAssetAsync(assetInfo.AssetPathInBundle, type);
                yield return request;

                if (request.asset != null)
                {
                    strategy.OnAssetLoaded(info.Id, assetInfo.Id, new[] { request.asset });
                }

                yield return request.asset;
            }
            /// <summary>
            /// Loads the asset together with its sub-assets and completes the context with the
            /// whole array. The guard exits complete the context empty. The request is yielded only
            /// if it is not done yet, so a load that has already finished completes within the same
            /// step.
            /// </summary>
            public IEnumerator LoadAssetAsync(AssetInfo assetInfo, YieldHandle context)
            {
                if (bundle == null)
                {
                    Log.ErrorFormat("Invalid asset bundle: {0}", info.Name);
                    context.Complete();
                    yield break;
                }
                else if (bundle.isStreamedSceneAssetBundle)
                {
                    context.Complete();
                    yield break;
                }
                else if (IsAssembly)
                {
                    context.Complete();
                    yield break;
                }

                AssetBundleRequest request = bundle.LoadAssetWithSubAssetsAsync(assetInfo.AssetPathInBundle);
                
                if(!request.isDone)
                    yield return request;

                Object[] assets = request.allAssets;
                if (assets != null)
                {
                    strategy.OnAssetLoaded(info.Id, assetInfo.Id, assets);
                }
                
                context.Complete(assets);
            }

 
            private BundleInfo info = null;
            private BundleHandle handle = null;
            private AssetBundle bundle = null;
            private BundleUnloadStrategy strategy;
        }
        /// <summary>
        /// Yield handle for one bundle load. It counts as completed only when its own work is done
        /// and every BundleHandle added through AddDependency is complete, checked through the
        /// whole chain of nested dependencies. Result is true only when the handle was completed
        /// with a non-null first value.
        /// </summary>
        private class BundleHandle : YieldHandle
        {
            public BundleInfo Info
            {
                get { return bundleInfo; }
            }
            public bool Result
            {
                get { return result; }
            }
            public override bool IsCompleted
            {
                // Combining both checks means a bundle that has finished loading still reports
                // incomplete while a bundle it depends on is pending.
                get { return base.IsCompleted && DependencyHasCompleted; }
            }
            public bool DependencyHasCompleted
            {
                get
                {
                    // Walks nested dependencies as well, because each dependency's IsCompleted
                    // runs this same check on its own list.
                    for (int i = 0; i < dependencyList.Count; ++i)
                    {
                        BundleHandle bundleHandle = dependencyList[i];
                        if (!bundleHandle.IsCompleted || !bundleHandle.DependencyHasCompleted)
                            return false;
                    }
                    return true;
                }
            }
            public BundleHandle(BundleInfo bundleInfo)
            {
                this.bundleInfo = bundleInfo;
            }
            public void AddDependency(BundleHandle dependency)
            {
                base.Depend(dependency);
                dependencyList.Add(dependency);
            }

            protected override void OnCompleted(object[] args)
            {
                base.OnCompleted(args);

                // Example: completing with a loaded AssetBundle gives true. Completing with a null
                // bundle, as OnBundleLoaded does after a failure, gives false.
                result = args.Length > 0 && args[0] != null;
            }

            private bool result = false;
            private BundleInfo bundleInfo = null;
            private List<BundleHandle> dependencyList = new List<BundleHandle>();
        }
 
        private BundleBGDownLoad bundleBGDownLoad;

        /// <summary>
        /// Created in Initialize and shared by every proxy. It is told about each bundle and asset
        /// load, and RequestUnloadBundle is internal for use from outside this class.
        /// </summary>
        private BundleUnloadStrategy strategy = null;

        private const byte EncryptKey = 23; // byte value for the bundle encrypt
        private string builtinUrl = string.Empty;
        private string builtinPath = string.Empty;
        /// <summary>
        /// Set by InitDatabase. Every lookup from asset name to bundle goes through it, so the
        /// request methods require Initialize to have finished.
        /// </summary>
        BundleDatabase database = null;
        private BundleVersion version = null;

        //等候加载中的资源
        private List<int> standbyList = new List<int>();
        //加载中的资源
        private List<int> loadingList = new List<int>();
        //加载好资源后的缓存
        private Dictionary<int, BundleProxy> bundleProxyDict = new Dictionary<int, BundleProxy>();
        /// <summary>
        /// Shared by both download routines, so only one remote download runs at a time per loader.
        /// Unlike the failure state, it is an instance field.
        /// </summary>
        private bool downLoading = false;
        /// <summary>
        /// A single failure is enough both to end LoadBundleAsyncImpl's retry loop and to stop
        /// remote downloads until RetryDownLoadAssets is called.
        /// </summary>
        private const int maxFail = 1;
        /// <summary>
        /// Counts failed remote requests across all bundles and loaders. A successful download does
        /// not reset it; only RetryDownLoadAssets does.
        /// </summary>
        private static int failCount = 0;
        /// <summary>
        /// Set when the failure event is raised. While it is set, every bundle load waits before
        /// its next attempt.
        /// </summary>
        private static bool sendFailEvent = false;

        /// <summary>
        /// Path hashes of bundles shipped in the package, filled by ReadHasBundleList. It is
        /// static, so it is shared by every loader and kept across Shutdown.
        /// </summary>
        static List<int> hasBundleList = new List<int>();
    }
}
