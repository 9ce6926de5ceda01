/*
 * Boots the application from a single MonoBehaviour. Awake registers the singleton and picks the
 * active PlatformSetting. Start runs one coroutine that prepares every app setup, optionally loads
 * base asset bundles and the assemblies stored in them, initializes the setups and then adds the
 * entry component named by entryClass. Application arguments can be set only while the setups
 * prepare and initialize, gated by a static flag. Static helpers run other routines on the
 * singleton through a wrapper that stops at the first CoroutineState value, and OnDestroy shuts
 * the setups down and clears the singleton.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LauncherManager.Extensions;
using LauncherManager.Helpers;
using LauncherManager.Assets.Bundle;
using Log = LauncherManager.LLog.Log;
using UnityEngine.Networking;

namespace LauncherManager
{
    /// <summary>
    /// 启动器，提供核心框架的入口执行流程，框架内部的所有模块的依赖和执行都一个GameObject对象的组件附贴的方式实现。
    /// <para>全局唯一，使用单例模式。</para>
    /// </summary>
    public class Launcher : MonoBehaviour
    {
        /// <summary>
        /// 声明了mono的heap size
        /// <para>只能在Android和iOS平台使用</para>
        /// </summary>
        /// <returns></returns>
        [DllImport("mono.dll")]
        public static extern long mono_gc_get_heap_size();

        /// <summary>
        /// 启动器准备失败的事件
        /// </summary>
        public static event Action<Launcher> Failed = null;

        /// <summary>
        /// 启动器在不同的阶段执行事件
        /// </summary>
        public static event Action<string> LauncherStepEvent;

        //------------------------------------------------------
        // 入口类，一个MonoBehaviour派生类
        [SerializeField]
        private string entryClass = string.Empty;

        // 不同平台的配置，BaseSetting除外
        [SerializeField]
        private List<RuntimePlatform> platformList = new List<RuntimePlatform>();

        /// <summary>
        /// Parallel to platformList: entry i applies when platformList[i] is the running platform.
        /// Awake indexes it by that position, so it needs at least as many entries as platformList
        /// or the lookup throws ArgumentOutOfRangeException.
        /// </summary>
        [SerializeField]
        private List<PlatformSetting> settingList = new List<PlatformSetting>();

        // 默认的平台设置
        [SerializeField]
        private PlatformSetting defaultSetting = null;

        /// <summary>
        /// 准备失败的事件回调
        /// </summary>
        [SerializeField]
        private UnityEngine.Events.UnityEvent failedEvent = null;

        /// <summary>
        /// 版本文件处理类
        /// </summary>
        private BundleVersion bundleVersion = null;

        // 基础包裹
        private List<AssetBundle> basicsAssetBundleList = new List<AssetBundle>();

        /// <summary>
        /// 单例对象
        /// </summary>
        private static Launcher instance = null;

        /// <summary>
        /// Every routine started through StartCoroutineE passes through this function before Unity
        /// drives it.
        /// </summary>
        private static Func<IEnumerator, IEnumerator> coroutineWrapper = CoroutineWrapper;

        /// <summary>
        /// Open only while the setups' Prepare and Initialize run, so SetAppArg logs an error and
        /// returns at any other time.
        /// </summary>
        private static bool canSetAppArg = false;

        // 是否开启日志调试状态
        public static bool debugState = true;

        //------------------------------------------------------
        private PlatformSetting platformSetting;

        #region Property

        /// <summary>
        /// 单例对象的引用
        /// </summary>
        public static Launcher Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 当前使用的启动器设置
        /// </summary>
        public static PlatformSetting Platform
        {
            // Reads through the singleton, so calling it before any Launcher has run Awake, or
            // after OnDestroy, dereferences null.
            get { return Instance.platformSetting; }
        }

        /// <summary>
        /// 默认的启动器设置，相当于BaseSetting
        /// </summary>
        public PlatformSetting DefaultSetting
        {
            get { return defaultSetting; }
        }

        /// <summary>
        /// 基础的资源包裹列表
        /// </summary>
        public List<AssetBundle> BasicsAssetBundleList
        {
            get { return basicsAssetBundleList; }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 设置应用程序的启动参数
        /// 必须在<see cref="IAppSetup.Prepare"/>或<see cref="IAppSetup.Initialize"/>方法中使用
        /// </summary>
        /// <param name="args"></param>
        public static void SetAppArg(string key, string val)
        {
            if (!canSetAppArg)
            {
                Log.ErrorFormat("Set the application argument can only be used in {0}", "IAppSetup.Prepare and IAppSetup.Initialize derived method.");
                return;
            }

            // Writes into the setting chosen in Awake, which may be the default setting with a
            // platform agent attached.
            Platform.SetAppArg(key, val);
        }
        #endregion

        #region Unity Method

        public void Awake()
        {
            // 设置实例的单例模式
            if (instance != null)
            {
                // A second Launcher only logs here; it still replaces the stored instance below,
                // so the most recent Awake wins.
                Debug.LogError("Multiple instance of a singleton " + GetType().Name + "' component.");
            }

            instance = this;
            // Starts from the default setting; a matching platform entry either replaces it or is
            // attached to it.
            platformSetting = defaultSetting;

            // 设置平台启动参数
            int index = platformList.IndexOf(Application.platform);

            // -1 means the running platform is not listed and the default setting is used
            // unchanged. Example: platformList [Android, IPhonePlayer] running on iOS gives index
            // 1, so settingList[1] is used.
            if (index != -1)
            {
                // 从平台设置列表中获取对应的设置
                PlatformSetting setting = settingList[index];

                // An overridden setting replaces the default entirely; otherwise SetAgent is
                // called on the default setting object itself, because platformSetting still
                // refers to it at this point.
                if (setting.Overridden)
                {
                    // 全写模式
                    platformSetting = setting;
                }
                else
                {
                    // 代理模式
                    platformSetting.SetAgent(setting);
                }
            }

            // 初始化平台设置
            platformSetting.Initialize();
        }

        public void Start()
        {
            // The setups and the asset manager are prepared first, and the wrapper adds the entry
            // component afterwards; a null entry type makes AddComponent fail.
            StartCoroutine(LauncherPreparingAsyncWrapper());
        }

        /// <summary>
        /// 启动器准备包裹装载
        /// </summary>
        private IEnumerator LauncherPreparingAsyncWrapper()
        {
            // The implementation is driven by hand so each yielded value can be inspected before
            // Unity sees it. On a Failed value, failedEvent fires and then the static Failed event
            // fires, and the value is still forwarded while iteration carries on to the end.
            IEnumerator iter = LauncherPreparingAsyncImpl();

            // 包装处理
            while (iter.MoveNext())
            {
                // 遇到指定的返回值
                if (iter.Current.Is(CoroutineState.Failed))
                {
                    // 执行失败
                    if (failedEvent != null) failedEvent.Invoke();
                    if (Failed != null) Failed(this);
                }

                // 返回结果
                yield return iter.Current;
            }

            // Start leaves the entry component to this wrapper, so it is added once.
            Type appClassType = ReflectHelper.GetType(entryClass);
            // The type lookup happens only here, after PrepareAssetManager has loaded any bundle
            // assemblies and called ReflectHelper.RefreshTypes.
            gameObject.AddComponent(appClassType);
        }

        /// <summary>
        /// 启动器准备包裹装载实现
        /// </summary>
        private IEnumerator LauncherPreparingAsyncImpl()
        {
            // Read once, so the same setups in the same order go through Prepare, Initialize and
            // OnInitialized.
            List<IAppSetup> setupList = platformSetting.AppSetupList;
            IEnumerator iter = null;

            //=========== 1.启动安装准备 ===========//
            // Application arguments can be set from here until every setup is initialized.
            canSetAppArg = true;
            for (int i = 0; i < setupList.Count; i++)
            {
                // Each setup's Prepare is drained completely before the next setup starts, so
                // setups run one after another rather than side by side.
                iter = setupList[i].Prepare();
                while (iter.MoveNext()) yield return iter.Current;
            }

            //=========== 2.初始化资源管理器 ===========//
            // 开始解析文件路径
            iter = PrepareAssetManager();
            while (iter.MoveNext())
            {
                // A Skipped value ends the asset manager's preparation early without being passed
                // to the caller.
                if (iter.Current.Is(CoroutineState.Skipped))
                    break;
                yield return iter.Current;
            }

            //=========== 3.启动安装初始化 ===========//
            for (int i = 0; i < setupList.Count; i++)
            {
                // Runs only after the asset manager step has finished or been ended by a Skipped
                // value.
                iter = setupList[i].Initialize();
                while (iter.MoveNext()) yield return iter.Current;
            }
            // Closed before OnInitialized runs, so SetAppArg calls made from OnInitialized are
            // rejected.
            canSetAppArg = false;

            for (int i = 0; i < setupList.Count; i++)
            {
                // A plain call, not a coroutine; it runs only after every setup's Initialize has
                // been drained.
                setupList[i].OnInitialized();
            }
        }

        /// <summary>
        /// 初始化资源管理器
        /// </summary>
        private IEnumerator PrepareAssetManager()
        {
            //=========== 2.初始化资源管理器 ===========//

            if (platformSetting.LoaderClass == "CoreFoundation.Assets.Bundle.BundleLoader")
            {
                // Only this exact loader class name triggers the step event and the bundle
                // loading; any other LoaderClass goes straight to the final yield.
                LauncherStep("PrepareAssetManager");

                // 准备资源版本加载处理类
                bundleVersion = new BundleVersion();

                // The version file is loaded completely before BasicsLoadList or External are
                // read.
                IEnumerator iter = bundleVersion.Load("version.txt");

                while (iter.MoveNext())
                {
                    yield return iter.Current;
                }

                // Cleared so that a repeated run does not keep bundles from an earlier pass.
                basicsAssetBundleList.Clear();

                // 先加载基础资源
                for (int i = 0; i < bundleVersion.BasicsLoadList.Count; i++)
                {
                    // Each entry has the form name#version#crc. Because RemoveEmptyEntries drops
                    // empty pieces, an entry with fewer than three non-empty fields throws when
                    // indexed. Example: 'core#<hash>#12' gives bundle 'core.bundle', a version
                    // parsed from the hash field, and CRC 12.
                    string[] data = bundleVersion.BasicsLoadList[i].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                    string bundleName = string.Format("{0}{1}", data[0], ".bundle");
                    string bundlePath = string.Empty;

                    // External selects the sandbox URL; otherwise the bundle is read from the
                    // built-in path.
                    if (bundleVersion.External)
                    {
                        // 外部，读取沙盒
                        bundlePath = IOHelper.ExternalUrl(bundleName);
                    }
                    else
                    {
                        // 内部，读取流文件夹
                        bundlePath = IOHelper.BuiltinPath(bundleName);
                    }

                    Hash128 ver = Hash128.Parse(data[1]);
                    // uint.Parse throws FormatException or OverflowException when the third field
                    // is not a decimal value that fits in 32 bits.
                    uint crc = uint.Parse(data[2]);

                    // 加载网络资源，并比对版本和验证CRC
                    UnityWebRequest request = UnityWebRequest.GetAssetBundle(bundlePath, ver, crc);
                    // Timeout is in seconds; a request still running after 60 seconds fails and
                    // reports an error.
                    request.timeout = 60;

                    // Yielding the send operation suspends this coroutine until the request
                    // completes.
                    yield return request.SendWebRequest();

                    // 等待加载完成
                    if (request.isDone)
                    {
                        // A bundle whose request reports an error is passed over with no log, and
                        // the loop moves on to the next entry.
                        if (string.IsNullOrEmpty(request.error))
                        {
                            AssetBundle assetBundle = DownloadHandlerAssetBundle.GetContent(request);
                            // Kept in the list and not unloaded, so the bundle stays loaded after
                            // startup and is reachable through BasicsAssetBundleList.
                            basicsAssetBundleList.Add(assetBundle);

                            // 提取程序集，因为Bundle已经确保了完整性，所以不需要CRC验证。
                            UnityEngine.Object[] assets = assetBundle.LoadAllAssets();
                            for (int j = 0; j < assets.Length; j++)
                            {
                                // Only TextAsset entries with non-empty bytes are loaded as
                                // assemblies; all other asset types are ignored.
                                TextAsset assembliesAsset = assets[j] as TextAsset;
                                if (assembliesAsset == null) continue;

                                byte[] assetData = assembliesAsset.bytes;
                                if (assetData == null || assetData.Length == 0) continue;

                                try
                                {
                                    // 加载程序集
                                    // An assembly loaded into the current domain cannot be
                                    // unloaded for the rest of the session.
                                    var assembly = AppDomain.CurrentDomain.Load(assembliesAsset.bytes);

                                    if (assembly == null)
                                    {
                                        Log.ErrorFormat("Failed to parse assemblies file: {0}", assembliesAsset.name);
                                    }
                                    else
                                    {
                                        Log.InfoFormat("<color=#7FFFD4>[Bundle]</color> Load Assembly: {0}", assembliesAsset.name);
                                    }
                                }
                                catch (System.BadImageFormatException x)
                                {
                                    // An invalid image is logged and skipped, so one bad asset
                                    // does not stop the remaining assets of the bundle.
                                    Log.Error(x.Message);
                                    continue;
                                }
                            }

                            // Runs once per loaded bundle, after that bundle's assemblies are
                            // loaded, so later lookups by type name can include the new types.
                            ReflectHelper.RefreshTypes();

                            // 释放请求，不释放程序集包裹
                            request.Dispose();
                        }
                    }
                }
            }
            // Final yield means the iterator yields at least once even when no bundle step runs.
            yield return null;
        }
        #endregion

        #region Update
        public void Update()
        {
        }
        #endregion

        #region Exit
        // 程序退出
        public void OnDestroy()
        {
            // Setups are shut down in the same list order in which they were prepared.
            List<IAppSetup> setupList = platformSetting.AppSetupList;
            for (int i = 0; i < setupList.Count; i++)
            {
                setupList[i].OnShutdown();
            }

            // Cleared so that the static helpers log an error instead of starting coroutines on a
            // destroyed object.
            instance = null;
        }
        #endregion

        #region Coroutine

        /// <summary>
        /// 启动一个协程
        /// </summary>
        public static Coroutine StartCoroutineE(Func<IEnumerator> callback)
        {
            if (callback == null) return null;
            // Invokes the factory immediately and forwards its enumerator; a null factory returns
            // null and starts nothing.
            return StartCoroutineE(callback());
        }

        /// <summary>
        /// 启动一个协程并传入一个泛型参数
        /// </summary>
        public static Coroutine StartCoroutineE<T>(Func<T, IEnumerator> callback, T arg)
        {
            if (callback == null) return null;
            // Same as the parameterless overload, except that arg is passed to the factory.
            return StartCoroutineE(callback(arg));
        }

        /// <summary>
        /// 启动一个协程
        /// </summary>
        public static Coroutine StartCoroutineE(IEnumerator routine)
        {
            // With no live Launcher nothing runs and null is returned, so callers must handle a
            // null Coroutine.
            if (Instance == null)
            {
                Log.Error("Launcher instance is null.");
                return null;
            }
            // Unity receives the wrapper's enumerator, not routine itself.
            return Instance.StartCoroutine(coroutineWrapper(routine));
        }

        /// <summary>
        /// 带状态结果等待的协程回调
        /// </summary>
        private static IEnumerator CoroutineWrapper(IEnumerator iter)
        {
            while (iter.MoveNext())
            {
                // Any value judged a CoroutineState ends the routine without being yielded.
                // Example: a routine that yields null, then a state value, then more values
                // produces one null and stops.
                if (iter.Current.Is<CoroutineState>())
                {
                    yield break;
                }
                yield return iter.Current;
            }
        }

        /// <summary>
        /// 停止一个协程
        /// </summary>
        public static void StopCoroutineE(Coroutine coroutine)
        {
            if (Instance == null)
            {
                Log.Error("Launcher instance is null.");
                return;
            }

            Instance.StopCoroutine(coroutine);
        }

        /// <summary>
        /// 停止一个协程
        /// </summary>
        public static void StopCoroutineE(IEnumerator iter)
        {
            if (Instance == null)
            {
                Log.Error("Launcher instance is null.");
                return;
            }

            Instance.StopCoroutine(iter);
        }
        #endregion

        #region LauncherStep
        /// <summary>
        /// 启动器在不同的阶段执行事件
        /// </summary>
        /// <param name="key"></param>
        public static void LauncherStep(string key)
        {
            // Raised synchronously for every subscriber; with none attached, the call does
            // nothing.
            if (LauncherStepEvent != null) LauncherStepEvent(key);
        }
        #endregion
    }
}
