/*
 * Runs the application's lifecycle from one MonoBehaviour whose latest Awake sets the static
 * Instance. Start-up runs as two coroutines, Prepare and then Initialize, and each forwards a
 * virtual hook and then polls a Whether-based event. The app counts as initialized only once
 * CallGameInitialized fires the one-shot callback that Initialize subscribed. From then on,
 * Unity's Update, LateUpdate and FixedUpdate are passed to the input manager, the subclass hooks,
 * the static events and SceneManager.
 */
using System;
using System.Collections;
using System.Diagnostics;

using UnityEngine;

using LauncherManager;
using LauncherManager.Helpers;

using CoreFoundation.Inputs;
using CoreFoundation.Managers;

namespace CoreFoundation {
    /// <summary>
    /// 核心框架
    /// 1. 管理各种生命周期
    /// 2. 调度各个App功能模块
    /// </summary>
    public abstract class App : MonoBehaviour {

        #region Delegates and Events

        
        /// <summary>
        /// OnPreparing会开启协程，只要有一个光纤返回true，就可以停止协程
        /// </summary>
        public static event Action<Whether> Preparing;

        /// <summary>
        /// OnInitializing会开启协程，只要有一个光纤返回true，就可以停止协程
        /// </summary>
        public static event Action<Whether> Initializing;
        /// <summary>
        /// Raised from the GameInitialized callback after OnInitialized, and only if the app is
        /// still initialized by then.
        /// </summary>
        public static event Action Initialized;

        /// <summary>
        /// Raised every Update after OnUpdate and before SceneManager.Update, and not at all until
        /// the app is initialized.
        /// </summary>
        public static event Action Updating;
        public static event Action LateUpdating;
        public static event Action FixedUpdating;

        /// <summary>
        /// Raised by Shutdown and Reset after OnShutdown; ResetEnv clears it without raising it.
        /// </summary>
        public static event Action Shuttingdown;

        public static event Action<bool> AppPaused;

        /// <summary>
        /// 当调用Quit，先通知，如果property为false，取消关闭
        /// </summary>
        public static event Action<Whether> QuitGuard;

        /// <summary>
        /// 外面调用CallGameInitialized通知哦钱新初始化完成了
        /// </summary>
        public static event Action<App> GameInitialized;
    
        #endregion
        
        #region Properties
        
        public static App Instance {
            get {
                return instance;
            }
        }

        public static bool IsInitialized {
            get {
                return (Instance == null) ? false : Instance.isInitialized;
            }
        }

        #endregion

        #region Public Member Functions

        /// <summary>
        /// In the editor, an initialized app that is not already shutting down first asks the
        /// QuitGuard handlers, starting from a Whether that holds true. If its Value ends false,
        /// the quit is cancelled and false is returned; otherwise Shutdown runs before
        /// CoreUtility.Quit. Outside the editor the call goes straight to CoreUtility.Quit, with no
        /// guard and no Shutdown.
        /// </summary>
        public static bool Quit() {

            if ( UnityEngine.Application.isEditor ) {
                // Before initialization, or while shutting down, this returns true at once,
                // skipping the guard, Shutdown and CoreUtility.Quit.
                if ( (Instance.isInitialized == false) || (Instance.isShuttingdown) ) {
                    return true;
                }

                if ( QuitGuard != null ) {
                    Whether result  = new Whether( Whether.Mode.And, true );
                    QuitGuard( result );
                    if ( !result.Value ) {
                        return false;
                    }
                }

                Instance.Shutdown();
            }
            LauncherManager.Helpers.CoreUtility.Quit();

            return true;
        }

        /// <summary>
        /// A second App logs an error but still replaces the static instance, so the most recently
        /// awakened one wins.
        /// </summary>
        public void Awake() {
            if ( instance != null ) {
                UnityEngine.Debug.LogError( "Multiple instance of a singleton " + this.GetType().Name + "' component." );
            }
            instance = this;
        }

        /// <summary>
        /// Skipped unless the app is initialized and not already shutting down. The order is:
        /// OnWillDestroy to every root hierarchy, OnShutdown, OnDidDestroy, the Shuttingdown
        /// handlers, SceneManager.Shutdown(false), then clearing the events; isInitialized is left
        /// as it is.
        /// </summary>
        public void Shutdown() {
            if ( !isInitialized || isShuttingdown ) {
                return;
            }
        
            // Only parentless objects are used below, because BroadcastMessage already reaches
            // their descendants, and calling it on children as well would deliver the message
            // twice.
            var roots = FindObjectsOfType( typeof( GameObject ) ) as GameObject[];
            for ( int i = 0; i < roots.Length; ++i ) {
                GameObject root = roots[i];

                if ( root.transform.parent != null ) {
                    continue;
                }

                root.BroadcastMessage( "OnWillDestroy", SendMessageOptions.DontRequireReceiver );
            }
        
            // The flag is up only around OnShutdown, so a Shutdown, Reset or editor Quit called
            // from inside the hook returns early instead of recursing.
            isShuttingdown = true;
            OnShutdown();
            isShuttingdown = false;

            for ( int i = 0; i < roots.Length; ++i ) {
                GameObject root = roots[i];

                if ( root.transform.parent != null ) {
                    continue;
                }

                root.BroadcastMessage( "OnDidDestroy", SendMessageOptions.DontRequireReceiver );
            }

            if ( Shuttingdown != null ) {
                Shuttingdown();
            }

            // tear down modules
            SceneManager.Shutdown( false );
            
            // Drops every subscriber so none carries into another run; GameInitialized is not
            // among the events cleared.
            Preparing = null;
            Initializing = null;
            Initialized = null;
            Updating = null;
            LateUpdating = null;
            FixedUpdating = null;
            Shuttingdown = null;
            AppPaused = null;
            QuitGuard = null;
        }

        /// <summary>
        /// Like Shutdown but sends no destroy messages and calls SceneManager.Shutdown(true). It
        /// then marks the app uninitialized, which stops the Update loops and lets Initialize run
        /// again.
        /// </summary>
        public virtual void Reset() {
            if ( !isInitialized || isShuttingdown ) {
                return;
            }
            isShuttingdown = true;
            OnShutdown();
            isShuttingdown = false;

            if ( Shuttingdown != null ) {
                Shuttingdown();
            }

            SceneManager.Shutdown( true );

            Preparing = null;
            Initializing = null;
            Initialized = null;
            Updating = null;
            LateUpdating = null;
            FixedUpdating = null;
            Shuttingdown = null;
            AppPaused = null;
            QuitGuard = null;

            isInitialized = false;
        }

        /// <summary>
        /// Marks the app uninitialized and clears the events before SceneManager.Shutdown(true), so
        /// neither OnShutdown nor the Shuttingdown handlers run.
        /// </summary>
        public virtual void ResetEnv() {
            if ( !isInitialized || isShuttingdown ) {
                return;
            }
            isInitialized = false;
            isShuttingdown = true;

            isShuttingdown = false;
            Preparing = null;
            Initializing = null;
            Initialized = null;
            Updating = null;
            LateUpdating = null;
            FixedUpdating = null;
            Shuttingdown = null;
            AppPaused = null;
            QuitGuard = null;

            SceneManager.Shutdown( true );
        }
        
        /// <summary>
        /// Marks the app initialized directly, bypassing CallGameInitialized, OnInitialized and the
        /// Initialized event.
        /// </summary>
        public virtual void ReStartFinish() {
            isInitialized = true;
        }

        /// <summary>
        /// Forwards OnPreparing's values until it ends, yields Break, or yields true. A yielded
        /// false produces CoroutineState.Continue followed by the false itself, so a hook yielding
        /// null, false, true gives null, Continue, false and then stops. The Preparing handlers are
        /// then polled once, and a false result adds one more Continue.
        /// </summary>
        public IEnumerator Prepare() {
            if ( isInitialized ) {
                yield return true;
            }

            var iter = OnPreparing();
            while ( iter.MoveNext() ) {
                if ( LauncherManager.Helpers.CoreUtility.Is<CoroutineState>( iter.Current, CoroutineState.Break ) ) {
                    break;
                }
                if ( LauncherManager.Helpers.CoreUtility.Is<bool>( iter.Current ) ) {
                    if ( (bool)iter.Current ) break;
                    else yield return CoroutineState.Continue;
                }
                yield return iter.Current;
            }

            if ( Preparing != null ) {
                Whether result  = new Whether( Whether.Mode.And, true );
                Preparing( result );
                if ( !result.Value ) {
                    yield return CoroutineState.Continue;
                }
            }
        }

        /// <summary>
        /// Runs SceneManager.Initialize, then OnInitializing, then the Initializing handlers,
        /// forwarding yields as Prepare does. Only OnInitializing's bools act as stop or continue
        /// signals. Finishing this coroutine does not mark the app initialized.
        /// </summary>
        public IEnumerator Initialize() {
            if ( isInitialized ) {
                yield return true;
            }

            // Declared before it is assigned so the delegate can unsubscribe itself; it runs once,
            // on the first CallGameInitialized after this point.
            Action<App> initializedCallback = null;
            initializedCallback = delegate( App instance ) {
                GameInitialized -= initializedCallback;

                this.isInitialized = true;
                OnInitialized();
                // OnInitialized may reset the app, in which case isInitialized is false again and
                // Initialized is not raised.
                if ( isInitialized && Initialized != null ) {
                    Initialized();
                }
            };
            GameInitialized += initializedCallback;

            TimeProfiler.Begin( "SceneManager.Initialize" );
            var iter = SceneManager.Initialize();
            while ( iter.MoveNext() ) {
                if ( LauncherManager.Helpers.CoreUtility.Is<CoroutineState>( iter.Current, CoroutineState.Break ) ) {
                    break;
                }
                yield return iter.Current;
            }
            TimeProfiler.End( "SceneManager.Initialize" );

            TimeProfiler.Begin( "App.OnInitializing" );
            iter = OnInitializing();
            while ( iter.MoveNext() ) {
                if ( LauncherManager.Helpers.CoreUtility.Is<CoroutineState>( iter.Current, CoroutineState.Break ) ) {
                    break;
                }
                if ( LauncherManager.Helpers.CoreUtility.Is<bool>( iter.Current ) ) {
                    if ( (bool)iter.Current ) break;
                    else yield return CoroutineState.Continue;
                }
                yield return iter.Current;
            }
            TimeProfiler.End( "App.OnInitializing" );

            TimeProfiler.Begin( "App.Initialize:Whether" );
            if ( Initializing != null ) {
                Whether result  = new Whether( Whether.Mode.And, true );
                Initializing( result );
                if ( !result.Value ) {
                    yield return CoroutineState.Continue;
                }
            }
            TimeProfiler.End( "App.Initialize:Whether" );
        }

        /// <summary>
        /// Completes initialization through the callback Initialize subscribed; before Initialize
        /// has run, or on a repeat call, it reaches only other subscribers.
        /// </summary>
        public  void CallGameInitialized() {
            if ( GameInitialized != null ) {
                GameInitialized( this );
            }
        }

        /// <summary>
        /// Order each frame: input manager, OnUpdate, Updating handlers, and SceneManager last.
        /// </summary>
        public void Update()
        {
            if (!isInitialized)
            {
                return;
            }
            Profiler.BeginSample("InputManager.Update");
            InputManager.Update();
            Profiler.EndSample();

            Profiler.BeginSample("App.Update");
            OnUpdate();
            Profiler.EndSample();

            if (Updating != null)
            {
                Updating();
            }

            Profiler.BeginSample("SceneManager.Update");
            SceneManager.Update();
            Profiler.EndSample();
        }

        internal void LateUpdate()
        {
            if (!isInitialized)
            {
                return;
            }

            OnLateUpdate();

            if (LateUpdating != null)
            {
                LateUpdating();
            }
        }

        internal void FixedUpdate()
        {
            if (!isInitialized)
            {
                return;
            }

            OnFixedUpdate();

            if (FixedUpdating != null)
            {
                FixedUpdating();
            }
        }

        /// <summary>
        /// Not gated on initialization; OnPause runs before the AppPaused handlers.
        /// </summary>
        public void Pause(bool paused)
        {
            OnPause(paused);

            if (AppPaused != null)
            {
                AppPaused(paused);
            }
        }

        #endregion

        #region Protected Member Functions

        protected virtual IEnumerator OnPreparing() {
            yield return null;
        }

        protected virtual IEnumerator OnInitializing() {
            yield return null;
        }

        protected virtual void OnInitialized() {
        }

        protected virtual void OnUpdate() {
        }

        protected virtual void OnLateUpdate() {
        }

        protected virtual void OnFixedUpdate() {
        }

        protected virtual void OnPause(bool paused) {
        }

        protected virtual void OnShutdown() {
        }
        #endregion

        #region Member Variables

        private static Func<IEnumerator, IEnumerator> coroutineWrapper = CoroutineWrapper;
        
        private bool isInitialized = false;

        /// <summary>
        /// Raised around OnShutdown in Shutdown and Reset to stop these methods re-entering.
        /// </summary>
        private bool isShuttingdown = false;

        private static App instance = null;
        
        #endregion

        #region Private Member Functions

        private static IEnumerator CoroutineWrapper( IEnumerator iter ) {
            while ( iter.MoveNext() ) {
                if ( LauncherManager.Helpers.CoreUtility.Is<CoroutineState>( iter.Current ) ) {
                    yield break;
                }
                yield return iter.Current;
            }
        }

        #endregion
    }
}
