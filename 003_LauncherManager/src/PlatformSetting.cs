/*
 * Holds one platform's launcher settings as Unity-serialized fields and turns them into runtime
 * state in Initialize. Initialize must run before the argument methods. It starts the LockFrame
 * timer and builds appArgsMap from the paired key and value lists. It falls back to the runtime
 * platform name when neither an agent nor a name is set, and converts each serialized ObjectMapper
 * into an initialized IAppSetup kept in setupList. SetAgent links another PlatformSetting whose
 * name then replaces this one's, while every other property keeps reading this object's own
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

using LLog = LauncherManager.LLog;

namespace LauncherManager
{
    /// <summary>
    /// 平台设置，用于标识游戏在某个平台下运行时的行为逻辑
    /// </summary>
    [Serializable]
    public class PlatformSetting
    {
        /// <summary>
        /// 平台名称
        /// </summary>
        public string PlatformName
        {
            get
            {
                // The agent's private field is read directly rather than its PlatformName
                // property, so only one level of agent is consulted. An agent that itself has an
                // agent still yields its own stored name, even if that name is empty.
                if (agent != null)
                {
                    return agent.platformName;
                }

                return platformName;
            }
        }

        /// <summary>
        /// 是否被覆盖
        /// <para>被覆盖将不再是默认的启动平台设置。</para>
        /// </summary>
        public bool Overridden
        {
            get { return overridden; }
        }

        /// <summary>
        /// 启动安装设置
        /// <para>项目启动时需要做的一些初始化配置，背景设置，SPlash动画等</para>
        /// </summary>
        public List<IAppSetup> AppSetupList
        {
            get { return setupList; }
        }

        /// <summary>
        /// 调试级别
        /// </summary>
        public LogType DebugLevel
        {
            get { return debugLevel; }
            set { debugLevel = value; }
        }

        /// <summary>
        /// 全局最大LOD值
        /// </summary>
        public int GlobalMaximumLOD
        {
            get { return globalMaximumLOD; }
        }

        /// <summary>
        /// UI默认贴图
        /// </summary>
        public Texture UIDefaulteTexture
        {
            get { return uIDefaulteTexture; }
        }

        /// <summary>
        /// 并发读取
        /// </summary>
        public int LoadConcurrency
        {
            get { return loadConcurrency; }
        }

        /// <summary>
        /// 加载器类类型名称
        /// <para>自定义的加载器可以通过这个方式指定并生成。（只有私有AB下有效）</para>
        /// </summary>
        public string LoaderClass
        {
            get { return loaderClass; }
        }

        /// <summary>
        /// 获得程序入口参数
        /// <para>仅BaseApp生效，对Lancher无效</para>
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetAppArg(string key)
        {
            // appArgsMap stays null until Initialize, so a call made earlier logs an exception and
            // returns an empty string instead of throwing.
            if (appArgsMap == null)
            {
                Debug.LogException(new NullReferenceException("Please initialize, and then use the application arguments."));
                return string.Empty;
            }

            string val = string.Empty;
            // TryGetValue writes default(string) to val when the key is absent, so a missing key
            // returns null, not the string.Empty assigned above.
            appArgsMap.TryGetValue(key, out val);
            return val;
        }

        /// <summary>
        /// 设置程序入口参数
        /// <para>仅BaseApp生效，对Lancher无效</para>
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        internal void SetAppArg(string key, string val)
        {
            // Precondition: Initialize has run, since appArgsMap is null before then. An existing
            // key is overwritten, so the last value set wins.
            if (!appArgsMap.ContainsKey(key))
            {
                appArgsMap.Add(key, val);
            }
            else
            {
                appArgsMap[key] = val;
            }
        }

        /// <summary>
        /// 初始化平台设置
        /// </summary>
        internal void Initialize()
        {
            // Frame lock
            lockFrame = new LockFrame();
            // Starts the frame timer at the current realtime, so the first LockFrame.Update
            // measures its delay from this point.
            lockFrame.Initialize();

            // appArgsMap is reassigned on every Initialize call, so values added through SetAppArg
            // before a repeated Initialize are not kept in the new map.
            appArgsMap = LauncherManager.Helpers.CoreUtility.MakeDictionary(argsKey, argsVal);

            // Example: on an Android device with no agent and an empty name,
            // RuntimePlatform.Android becomes "android". A name set in the inspector, or an
            // assigned agent, skips this fallback.
            if ((agent == null && string.IsNullOrEmpty(platformName)))
            {
                platformName = Application.platform.ToString().ToLower();
            }

            // A fresh list is made on each call, so a second Initialize builds and inits new setup
            // instances instead of appending to the old ones.
            setupList = new List<IAppSetup>();

            int count = appSetupList.Count;
            for (int i = 0; i < count; i++)
            {
                var mapper = appSetupList[i];
                // A mapper that fails to map is skipped without a log; one that maps but yields no
                // instance is skipped with a warning.
                if (!mapper.Map())
                {
                    continue;
                }

                if (mapper.Instance == null)
                {
                    LLog.Log.Warning("App setup mapper instance failed: " + mapper.ClassName);
                    continue;
                }

                // Instances that do not implement IAppSetup are skipped silently. init runs before
                // Add, so setupList only holds initialized setups, in serialized order.
                IAppSetup appSetup = mapper.Instance as IAppSetup;
                if (appSetup != null)
                {
                    appSetup.init();
                    setupList.Add(appSetup);
                }
            }
        }

        /// <summary>
        /// 设置（覆盖）平台设置
        /// </summary>
        /// <param name="agent"></param>
        internal void SetAgent(PlatformSetting agent)
        {
            // Only PlatformName consults the agent; Overridden, DebugLevel, LoaderClass and the
            // other properties still return this object's fields.
            this.agent = agent;
        }

        // 覆盖设置
        [SerializeField, HideInInspector]
        bool overridden = false;

        /// <summary>
        /// 平台名称
        /// <para>取值为：Application.Platform.ToLower()</para>
        /// </summary>
        [SerializeField]
        string platformName = string.Empty;

        /// <summary>
        /// 全局最大LOD
        /// </summary>
        [SerializeField]
        int globalMaximumLOD = 300;

        /// <summary>
        /// 并发读取
        /// </summary>
        [Tooltip("The number of concurrent for load asset")]
        [SerializeField, Range(-1, 50)]
        int loadConcurrency = 25;

        /// <summary>
        /// 帧率
        /// 
        /// <para>项目初始化时，将用这个帧率锁定帧率，运行时可以补充。</para>
        /// </summary>
        [SerializeField]
        internal int frameRate = 0;

        /// <summary>
        /// 运行时Application.Args支持
        /// 
        /// Key和Val成组出现，使用此功能需配合BaseApp使用.
        /// </summary>
        [SerializeField]
        List<string> argsKey = new List<string>();
        /// <summary>
        /// Read together with argsKey when Initialize builds appArgsMap.
        /// </summary>
        [SerializeField]
        List<string> argsVal = new List<string>();

        /// <summary>
        /// UI默认贴图
        /// </summary>
        [SerializeField]
        Texture uIDefaulteTexture = null;

        /// <summary>
        /// Serialized source list that Initialize maps into the runtime setupList; hidden from the
        /// default inspector.
        /// </summary>
        [SerializeField, HideInInspector, MapType(true, typeof(IAppSetup))]
        List<ObjectMapper> appSetupList = new List<ObjectMapper>();

        /// <summary>
        /// 加载器类名称
        /// <para>自定义的加载器可以通过这个方式指定并生成。（只有私有AB下有效）</para>
        /// <para>Android版本覆盖使用，IOS版本一定需要覆盖。（如果不设置，将使用PC构建时的版本）</para>
        /// </summary>
        [SerializeField]
        string loaderClass = string.Empty;

        /// <summary>
        /// 调试级别
        /// </summary>
        [SerializeField]
        LogType debugLevel = LogType.Error;

        // 覆盖平台设置，一定唯一
        PlatformSetting agent = null;

        // 程序入口参数支持
        Dictionary<string, string> appArgsMap = null;

        // 锁帧管理
        LockFrame lockFrame = null;

        // 平台启动设置
        List<IAppSetup> setupList = null;

        /// <summary>
        /// Throttles the frame by busy-waiting at the end of Update. It keeps up to queueMaxCount
        /// recent frame delays, averages them, and waits for the target frame time minus that
        /// average. When the average already exceeds the target, it waits reduceCpuPercentage of
        /// the average instead. Initialize must be called first so the first delay is measured from
        /// a real start time.
        /// </summary>
        class LockFrame
        {
            // 降低CPU比重，0.1表示总共10%的时间用来锁帧，总时间永远固定，CPU耗时越少，sleep时间越长
            // 原理：以目标帧率为标准，如果帧平均时间（理论值，忽略自身导致的损坏，并不准备）>16ms(60fps时)，那么就直接以这个值为sleep，否则按cpuPercentage进行sleep
            // 一般来说，1/60就是一个很好的平均值。如果真实帧时间比60fps高，那么固定也采用真实帧耗时（固定的10%）来休眠。
            // 该值越大，时间越精确，允许误差越小，但是由于忽略本身帧耗时，增大该值会导致实际总耗时变长（给线程更多的时间）
            public float reduceCpuPercentage = 0.1f;

            // 平均计算队列大小
            public int queueMaxCount = 20;

            // 是否使用Sleep(0), (Unity游戏不要使用)
            // 自己的理解：设置为false，在计算之前需要watch一下时间，超出1-sleep(0)的睡眠时间后，需要重新watch一次
            // 余下buildIn时间需要等到下一次函数检查，总之可能总时间会延长。
            // 设置为true，不计算sleep(0)的时间。该方式与Unity当前的系统相似，在Application.targetFrameRate下可以有效的锁定帧率
            public bool usingSleep = true;

            float lastFrameTime = 0f;
            /// <summary>
            /// Queue of measured frame delays in seconds, oldest at index 0, bounded by
            /// queueMaxCount.
            /// </summary>
            List<float> frameDelays = new List<float>();

            public void Initialize()
            {
                lastFrameTime = Time.realtimeSinceStartup;
            }

            /// <summary>
            /// Example: lockFrameRate 30 gives frameTarget of about 0.0333 s, and with an average
            /// of 0.02 s the loop waits about 0.0133 s. With lockFrameRate 60 (target about 0.0167
            /// s) and an average of 0.05 s the difference is negative, so the wait becomes 0.05 ×
            /// 0.1 = 0.005 s. Rates below 10 are raised to 10, so the target never exceeds 0.1 s.
            /// </summary>
            public void Update(float lockFrameRate)
            {
                // 先计算队列平均值
                float frameSum = 0f;
                for (int i = 0; i < frameDelays.Count; i++)
                {
                    frameSum += frameDelays[i];
                }
                float frameAverage = 0f;
                // On the first call the queue is empty, so the average stays 0 and the full target
                // time is waited.
                if (frameDelays.Count != 0)
                {
                    frameAverage = frameSum / frameDelays.Count;
                }

                // filter
                if (frameAverage > 0.1f)
                {
                    // Averages above 0.1 s reset the history and are clamped to 0.1. Since the
                    // target is at most 0.1 s, the wait then becomes 0 at 10 fps or below and 0.01
                    // s otherwise.
                    frameDelays.Clear();
                    frameAverage = 0.1f; // 防止池子已空却继续等待
                }
                else if (frameAverage < 0f)
                {
                    frameAverage = 0f;
                }

                // 目标帧率
                float frameTarget = 1f / Mathf.Max(lockFrameRate, 10);

                // 当前平均一帧时间已大于60fps了
                // 目标时间 - 真实帧耗费时间 = 应睡眠时间
                float sleepDuration = frameTarget - frameAverage;
                if (sleepDuration < 0)
                {
                    // 初始化睡眠时平均帧已大于，使用固定CPU比值，除非不锁磁，否则比值不要太大
                    sleepDuration = frameAverage * reduceCpuPercentage;
                }

                // Measured before waiting, while lastFrameTime was stamped after the previous
                // wait. Each delay therefore records only the time spent outside this method,
                // which is what the average compares against the target.
                float frameDelay = Time.realtimeSinceStartup - lastFrameTime;
                float upateLoopStart = Time.realtimeSinceStartup;

                // Polls realtimeSinceStartup until sleepDuration has passed. Thread.Sleep(0) only
                // yields the rest of the time slice to other ready threads, so the wait stays on
                // this thread.
                while (true)
                {
                    float s = Time.realtimeSinceStartup - upateLoopStart;
                    if (s >= sleepDuration)
                    {
                        break;
                    }

                    if (usingSleep)
                    {
                        // 这里的sleep(0)可以关了然后进行一次测试，通常来说很精准，但是会导致当前线程永远不释放，除非sleep自自动结束. (移动设备上开销较大 | PS3:sys_thread_yield)
                        // 不开sleep(0)，锁的帧率会比较慢，在60fps下会在50fps左右，使用每次艰苦后再做锁定，精准度较高，如果需要更精确，可将这个sleep(0)去掉，必要时增大reduceCpuPercentage。
                        Thread.Sleep(0);
                    }
                }

                // Drops the oldest entries so that after the Add the queue holds at most
                // queueMaxCount delays.
                while (frameDelays.Count >= queueMaxCount)
                {
                    frameDelays.RemoveAt(0);
                }
                frameDelays.Add(frameDelay);
                // Stamped after the wait so the next delay excludes this method's own waiting.
                lastFrameTime = Time.realtimeSinceStartup;
            }
        }
    }
}
