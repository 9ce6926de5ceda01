/*
 * Lets coroutines yield on operations until IsCompleted is true, with progress reporting and
 * completion notification. The base handle keeps callbacks, listening handles, dependency handles
 * and dependency coroutines. Complete succeeds only when every dependency handle is complete, then
 * runs OnCompleted, invokes callbacks and forwards the same arguments to listening handles.
 * Interrupt stops dependency coroutines through Launcher.Instance, optionally fires callbacks,
 * interrupts unfinished dependencies and marks the handle done. Subclasses change how progress and
 * completion are derived: set by hand, weighted children, sequential steps, or a wrapped WWW or
 * AsyncOperation. AssetHandle keeps the first Complete argument as its asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UObject = UnityEngine.Object;

using LLog = LauncherManager.LLog;

namespace LauncherManager
{
    /// <summary>
    /// A yield instruction that reports progress and notifies listeners when completed.
    /// </summary>
    public abstract class YieldHandle : CustomYieldInstruction
    {
        /// <summary>
        /// Progress of this yield operation [0f,1f]. It's default implemention is average of total dependHandleList progress.
        /// </summary>
        public virtual float Progress
        {
            // Each dependency gets equal weight 1/count: four dependencies at 1, 1, 0.5 and 0 give
            // 0.25 + 0.25 + 0.125 + 0 = 0.625. With no dependencies v is infinite, but the loop
            // never runs, so the result is 0.
            get
            {
                float progress = 0f;
                float v = 1f / dependHandleList.Count;
                for (int i = 0; i < dependHandleList.Count; i++)
                {
                    progress += dependHandleList[i].Progress * v;
                }
                return progress;
            }
        }

        /// <summary>
        /// A yield instruction has completed or not.
        /// </summary>
        public virtual bool IsCompleted { get { return isCompleted; } }

        /// <summary>
        /// CustomYieldInstruction implementation.
        /// </summary>
        public sealed override bool keepWaiting
        {
            // Unity polls this while the handle is yielded. It is sealed, so subclasses change
            // waiting only by overriding IsCompleted.
            get
            {
                return !IsCompleted;
            }
        }

        /// <summary>
        /// Depending on no-yield handles.
        /// </summary>
        public List<YieldHandle> DependHandleList { get { return dependHandleList; } }

        /// <summary>
        /// Add a listener when Completed.
        /// </summary>
        /// <param name="callback"></param>
        public void Listen(Action<YieldHandle> callback)
        {
            // Registration on a completed handle logs an error and is dropped, so such a callback
            // never runs.
            if (!CheckNotCompleted())
            {
                return;
            }

            if (callback == null)
            {
                LLog.Log.Exception(new ArgumentNullException("callback"));
                return;
            }

            // Keyed by delegate, and delegate equality compares target and method. Registering the
            // same method on the same target again keeps the first entry.
            if (!listenCallbackMap.ContainsKey(callback))
            {
                listenCallbackMap.Add(callback, new CallbackInfo(callback));
            }
        }
        /// <summary>
        /// Add a listener when Completed.
        /// </summary>
        /// <typeparam name="T">YieldHandle derivatives.</typeparam>
        /// <param name="callback"></param>
        public void Listen<T>(Action<T> callback) where T : YieldHandle
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (callback == null)
            {
                LLog.Log.Exception(new ArgumentNullException("callback"));
                return;
            }

            if (!listenCallbackMap.ContainsKey(callback))
            {
                // The generic entry casts the handle with as T when invoked, so a callback typed
                // for a different subclass receives null.
                listenCallbackMap.Add(callback, new CallbackInfo<T>(callback));
            }
        }
        /// <summary>
        /// Add listener with userDatas when Completed.
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="userDatas"></param>
        public void Listen(Action<YieldHandle, object[]> callback, params object[] userDatas)
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (callback == null)
            {
                LLog.Log.Exception(new ArgumentNullException("callback"));
                return;
            }

            // Unlike the plain overloads, a repeat registration replaces the stored entry, so the
            // most recent userDatas are passed.
            if (listenCallbackMap.ContainsKey(callback))
            {
                listenCallbackMap[callback] = new CallbackInfo(callback, userDatas);
            }
            else
            {
                listenCallbackMap.Add(callback, new CallbackInfo(callback, userDatas));
            }
        }
        /// <summary>
        /// Add listener with userDatas when Completed.
        /// </summary>
        /// <typeparam name="T">YieldHandle derivatives.</typeparam>
        /// <param name="callback"></param>
        /// <param name="userDatas"></param>
        public void Listen<T>(Action<T, object[]> callback, params object[] userDatas) where T : YieldHandle
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (callback == null)
            {
                LLog.Log.Exception(new ArgumentNullException("callback"));
                return;
            }

            if (listenCallbackMap.ContainsKey(callback))
            {
                listenCallbackMap[callback] = new CallbackInfo<T>(callback, userDatas);
            }
            else
            {
                listenCallbackMap.Add(callback, new CallbackInfo<T>(callback, userDatas));
            }
        }

        /// <summary>
        /// Add a handler to get notified when Completed.
        /// </summary>
        /// <param name="handle"></param>
        public void Listen(YieldHandle handle)
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (handle == null)
            {
                LLog.Log.Exception(new ArgumentNullException("handle"));
                return;
            }

            // Each listening handle has Complete called with this handle's arguments after this
            // handle completes. A handle can listen to its own dependency this way, so the
            // dependency's completion retries Complete on it.
            if (!listenHandleList.Contains(handle))
            {
                listenHandleList.Add(handle);
            }
        }

        /// <summary>
        /// Add a depend yield operation.
        /// </summary>
        /// <param name="coroutine"></param>
        public void Depend(Coroutine coroutine)
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (coroutine == null)
            {
                LLog.Log.Exception(new ArgumentNullException("coroutine"));
                return;
            }

            // Dependency coroutines do not gate Complete or IsCompleted; they are only stopped by
            // Interrupt.
            if (!dependCoroutineList.Contains(coroutine))
            {
                dependCoroutineList.Add(coroutine);
            }
        }
        /// <summary>
        /// Add a depend nested operation.
        /// </summary>
        /// <param name="handle"></param>
        public void Depend(YieldHandle handle)
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (handle == null)
            {
                LLog.Log.Exception(new ArgumentNullException("handle"));
                return;
            }

            // Dependency handles gate Complete and are averaged by the default Progress.
            if (!dependHandleList.Contains(handle))
            {
                dependHandleList.Add(handle);
            }
        }

        /// <summary>
        /// Remove a coroutine of depend.
        /// <para>Do not remove depend, unless you know what is going on.</para>
        /// </summary>
        /// <param name="coroutine"></param>
        public bool Undepend(Coroutine coroutine)
        {
            // Removal is refused on completed handles, returning false after CheckNotCompleted
            // logs an error.
            if (!CheckNotCompleted())
            {
                return false;
            }

            if (coroutine == null)
            {
                return false;
            }
            return dependCoroutineList.Remove(coroutine);
        }
        /// <summary>
        /// Remove a handle of depend.
        /// <para>Do not remove depend, unless you know what is going on.</para>
        /// </summary>
        /// <param name="handle"></param>
        public bool Undepend(YieldHandle handle)
        {
            if (!CheckNotCompleted())
            {
                return false;
            }

            if (handle == null)
            {
                return false;
            }

            return dependHandleList.Remove(handle);
        }

        /// <summary>
        /// Called by programmer.
        /// </summary>
        /// <param name="args">The first object will be cast to UObject</param>
        public void Complete(params object[] args)
        {
            if (isCompleted)
            {
                LLog.Log.Warning("Repeat submit complete.");
                return;
            }

            // If any dependency is unfinished, the call returns without a log and without marking
            // completion. Complete must be called again later, either directly or through a
            // dependency this handle listens to.
            for (int i = 0; i < dependHandleList.Count; i++)
            {
                if (!dependHandleList[i].IsCompleted)
                {
                    return;
                }
            }

            // Set before notifying, so callbacks see the completed state, and a nested Complete on
            // this handle only logs a warning.
            isCompleted = true;
            // Runs before the callbacks so subclass state, such as AssetHandle's asset, is ready
            // when they read it.
            OnCompleted(args);
            var itr = listenCallbackMap.GetEnumerator();
            while (itr.MoveNext())
            {
                // Callbacks run in dictionary enumeration order, each receiving this handle.
                itr.Current.Value.Invoke(this);
            }
            for (int i = 0; i < listenHandleList.Count; i++)
            {
                // Forwards the same args; a listener with unfinished dependencies ignores the
                // call.
                listenHandleList[i].Complete(args);
            }
            // Only callbacks are cleared; listening handles and dependency lists stay in place.
            listenCallbackMap.Clear();
        }


        /// <summary>
        /// Interrupt the wait progress, and assume you can safely do anything.
        /// Programmer should invoke this.
        /// </summary>
        /// <param name="fireCompletion"></param>
        public virtual void Interrupt(bool fireCompletion)
        {
            // Ignored with an error log once the handle is complete.
            if (!CheckNotCompleted())
            {
                return;
            }

            for (int i = 0; i < dependCoroutineList.Count; i++)
            {
                // Stops the coroutines through the Launcher.Instance MonoBehaviour.
                Launcher.Instance.StopCoroutine(dependCoroutineList[i]);
            }

            // With fireCompletion the callbacks run, but OnCompleted is not called and listening
            // handles are not completed. Without it the callbacks are discarded unrun.
            if (fireCompletion)
            {
                var itr = listenCallbackMap.GetEnumerator();
                while (itr.MoveNext())
                {
                    var cb = itr.Current.Value;
                    cb.Invoke(this);
                }
            }

            for (int i = 0; i < dependHandleList.Count; i++)
            {
                var handle = dependHandleList[i];
                // Unfinished dependencies are interrupted with the same flag, recursively down the
                // dependency tree.
                if (!handle.IsCompleted)
                {
                    handle.Interrupt(fireCompletion);
                }
            }

            listenCallbackMap.Clear();
            dependHandleList.Clear();
            // Marked complete last, after the lists are cleared, so a yielding coroutine stops
            // waiting on its next check unless a subclass IsCompleted says otherwise.
            isCompleted = true;
        }

        /// <summary>
        /// Clear callback
        /// </summary>
        public void ClearListen()
        {
            listenCallbackMap.Clear();
        }

        /// <summary>
        /// Callback when Complete called.
        /// </summary>
        protected virtual void OnCompleted(object[] args)
        {
        }

        /// <summary>
        /// Uses the virtual IsCompleted, so subclass rules apply: a WWWHandle whose download is
        /// done rejects Listen and Depend even if Complete was never called.
        /// </summary>
        protected bool CheckNotCompleted()
        {
            if (IsCompleted)
            {
                LLog.Log.Error("The handle has been completed does not support operation.");
                return false;
            }
            return true;
        }

        bool isCompleted = false;
        /// <summary>
        /// One map holds both plain and generic entries, keyed by the delegate the caller passed.
        /// </summary>
        Dictionary<Delegate, ICallbackInfo> listenCallbackMap = new Dictionary<Delegate, ICallbackInfo>();
        List<YieldHandle> listenHandleList = new List<YieldHandle>();
        List<YieldHandle> dependHandleList = new List<YieldHandle>();
        List<Coroutine> dependCoroutineList = new List<Coroutine>();

        /// <summary>
        /// Each constructor sets exactly one of the two delegates; a default-initialized struct has
        /// both null and logs an error when invoked.
        /// </summary>
        struct CallbackInfo : ICallbackInfo
        {
            Action<YieldHandle> simple;
            Action<YieldHandle, object[]> callback;
            object[] userDatas;

            public CallbackInfo(Action<YieldHandle> callback)
            {
                simple = callback;
                this.callback = null;
                userDatas = null;
            }
            public CallbackInfo(Action<YieldHandle, object[]> callback, object[] userDatas)
            {
                simple = null;
                this.callback = callback;
                this.userDatas = userDatas;
            }

            public void Invoke(YieldHandle handle)
            {
                if (simple != null)
                {
                    simple(handle);
                }
                else if (callback != null)
                {
                    callback(handle, userDatas);
                }
                else
                {
                    LLog.Log.Error("YieldHandle listener callback is null.");
                }
            }
        }
        /// <summary>
        /// Same scheme as CallbackInfo, but casts with as T, so a handle of another type reaches
        /// the callback as null.
        /// </summary>
        struct CallbackInfo<T> : ICallbackInfo where T : YieldHandle
        {
            Action<T> simple;
            Action<T, object[]> callback;
            object[] userDatas;

            public CallbackInfo(Action<T> callback)
            {
                simple = callback;
                this.callback = null;
                userDatas = null;
            }
            public CallbackInfo(Action<T, object[]> callback, object[] userDatas)
            {
                simple = null;
                this.callback = callback;
                this.userDatas = userDatas;
            }

            public void Invoke(YieldHandle handle)
            {
                if (simple != null)
                {
                    simple(handle as T);
                }
                else if (callback != null)
                {
                    callback(handle as T, userDatas);
                }
                else
                {
                    LLog.Log.Error("YieldHandle listener callback is null.");
                }
            }
        }
        /// <summary>
        /// Lets the map store plain and generic entries behind one Invoke.
        /// </summary>
        private interface ICallbackInfo
        {
            void Invoke(YieldHandle handle);
        }
    }

    /// <summary>
    /// Adds nothing: it completes through Complete and reports the averaged dependency progress.
    /// </summary>
    public class DefaultHandle : YieldHandle
    {
    }

    public class ProgressHandle : YieldHandle
    {
        /// <summary>
        /// Returns the stored value unchanged; nothing clamps it to [0, 1].
        /// </summary>
        public override float Progress { get { return progress; } }

        float progress = 0f;

        public ProgressHandle()
        {
            progress = 0f;
        }
        public ProgressHandle(float progress)
        {
            this.progress = progress;
        }

        /// <summary>
        /// Refused after completion. Setting progress does not complete the handle; Complete must
        /// still be called.
        /// </summary>
        public void SetProgress(float progress)
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            this.progress = progress;
        }
    }

    /// <summary>
    /// Combines child handles in handleMap, each carrying a share of total progress. The children
    /// are not dependencies, so Complete does not wait for them, but IsCompleted stays false until
    /// every child and the base flag are complete.
    /// </summary>
    public class ParallelHandle : YieldHandle
    {
        public override float Progress
        {
            get
            {
                float progress = 0f;
                var etor = handleMap.GetEnumerator();
                while (etor.MoveNext())
                {
                    // Example: children weighted 0.5, 0.3 and 0.2 at progress 1, 0.5 and 0 give
                    // 0.5 + 0.15 + 0 = 0.65.
                    progress += etor.Current.Key.Progress * etor.Current.Value;
                }
                return progress;
            }
        }

        public override bool IsCompleted
        {
            get
            {
                var etor = handleMap.GetEnumerator();
                while (etor.MoveNext())
                {
                    if (!etor.Current.Key.IsCompleted)
                    {
                        return false;
                    }
                }
                return base.IsCompleted;
            }
        }

        /// <summary>
        /// Interrupts unfinished children first, then runs the base interrupt for callbacks and
        /// dependencies.
        /// </summary>
        public override void Interrupt(bool fireCompletion)
        {
            var etor = handleMap.GetEnumerator();
            while (etor.MoveNext())
            {
                if (!etor.Current.Key.IsCompleted)
                {
                    etor.Current.Key.Interrupt(fireCompletion);
                }
            }
            base.Interrupt(fireCompletion);
        }

        Dictionary<YieldHandle, float> handleMap = new Dictionary<YieldHandle, float>();

        /// <summary>
        /// Duplicate handles make Dictionary.Add throw ArgumentException, and a null element throws
        /// ArgumentNullException.
        /// </summary>
        public ParallelHandle(params YieldHandle[] handles)
        {
            if (handles == null || handles.Length == 0)
            {
                return;
            }

            // Equal shares: three handles get 1/3 each, filling the whole range.
            float p = 1f / handles.Length;
            for (int i = 0; i < handles.Length; i++)
            {
                handleMap.Add(handles[i], p);
            }
        }

        /// <summary>
        /// A YieldHandle that controls the progress of length, (0f,1f].
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="length"></param>
        public void Add(YieldHandle handle, float length)
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (handle == null || length <= 0f)
            {
                Debug.LogException(new ArgumentException("Invalid argument."));
                return;
            }

            // Sums the shares already taken. From an empty map, Add(a, 0.7) then Add(b, 0.5) gives
            // b 0.3. A constructor with two handles already holds 0.5 + 0.5 = 1, so any later Add
            // warns and does nothing.
            float progress = 0f;
            var etor = handleMap.GetEnumerator();
            while (etor.MoveNext())
            {
                progress += etor.Current.Value;
            }

            if (progress >= 1f)
            {
                LLog.Log.Warning("Total progress is out of range.");
                return;
            }

            length = Mathf.Min(1f - progress, length);

            // Adding the same handle twice makes Dictionary.Add throw ArgumentException.
            handleMap.Add(handle, length);
        }
    }

    /// <summary>
    /// Runs one handle at a time. progress holds the lengths of finished steps, and the current
    /// handle adds its own progress times its length. NextStep neither waits for nor checks the
    /// previous step, and the steps are not dependencies, so Complete must still be called.
    /// </summary>
    public class StepHandle : YieldHandle
    {
        public override float Progress
        {
            get
            {
                if (handle == null)
                {
                    return progress;
                }
                // Example: steps of 0.4 and 0.6, with the second step's handle at 0.5, give
                // progress 0.4 + 0.5 × 0.6 = 0.7.
                return progress + handle.Progress * length;
            }
        }

        YieldHandle handle = null;
        float progress = 0f;
        float length = 0f;

        public StepHandle(YieldHandle handle, float length)
        {
            // The first call adds the initial length of 0 to progress, so the first step starts at
            // 0.
            NextStep(handle, length);
        }

        /// <summary>
        /// Process the new yieldHandle.
        /// 
        /// <para>
        /// Like:
        /// step1 
        /// step2 
        /// step3 
        /// 这些步骤并不会并发，下个步骤一定会在上一个步骤执行完毕后紧接着继续执行
        /// </para>
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="length"></param>
        public void NextStep(YieldHandle handle, float length)
        {
            if (!CheckNotCompleted())
            {
                return;
            }

            if (handle == null || length <= 0)
            {
                LLog.Log.Exception(new ArgumentException("Invalid argument."));
                return;
            }

            progress += this.length;
            if (progress >= 1f)
            {
                LLog.Log.Warning("Progress is out of range.");
                return;
            }

            this.handle = handle;
            // Caps the length to the remaining range: with 0.7 already taken, a request of 0.5
            // becomes 0.3.
            this.length = Mathf.Min(1f - progress, length);
        }
    }

    /// <summary>
    /// Completion and progress come from the wrapped WWW, so Complete is not needed for a coroutine
    /// to stop waiting. Until a WWW is assigned, IsCompleted is false and Progress is 0.
    /// </summary>
    public class WWWHandle : YieldHandle
    {
        public override float Progress
        {
            get
            {
                if (www == null)
                {
                    return 0;
                }
                return www.progress;
            }
        }
        public override bool IsCompleted
        {
            get
            {
                if (www == null)
                {
                    return false;
                }
                return www.isDone;
            }
        }

        public WWW Www
        {
            get { return www; }
        }

        WWW www = null;
        bool assigned = false;

        public WWWHandle()
        {
            www = null;
        }
        public WWWHandle(WWW www)
        {
            Assign(www);
        }

        public void Assign(WWW www)
        {
            if (assigned)
            {
                LLog.Log.Error("WWW can only be assigned once in WWWHandle.");
                return;
            }

            assigned = true;
            this.www = www;
        }
    }

    /// <summary>
    /// Same scheme as WWWHandle, reading progress and isDone from a wrapped AsyncOperation.
    /// </summary>
    public class AsyncOperationHandle : YieldHandle
    {
        public override float Progress
        {
            get
            {
                if (asyncOperation == null)
                {
                    return 0;
                }
                return asyncOperation.progress;
            }
        }
        public override bool IsCompleted
        {
            get
            {
                if (asyncOperation == null)
                {
                    return false;
                }
                return asyncOperation.isDone;
            }
        }

        AsyncOperation asyncOperation = null;
        bool assigned = false;

        public AsyncOperationHandle()
        {
            asyncOperation = null;
        }

        public AsyncOperationHandle(AsyncOperation asyncOperation)
        {
            Assign(asyncOperation);
        }

        public void Assign(AsyncOperation asyncOperation)
        {
            // The first Assign wins, including a null passed to the constructor.
            if (assigned)
            {
                LLog.Log.Error("AsyncOperation can only be assigned once.");
                return;
            }

            assigned = true;
            this.asyncOperation = asyncOperation;
        }
    }

    public class CloneHandle : ProgressHandle
    {
        /// <summary>
        /// The setter is internal, so only code in this assembly fills the instances.
        /// </summary>
        public UObject[] Instances { get; internal set; }

        public CloneHandle() : base() { }
    }

    /// <summary>
    /// Names an asset, optionally with a type, and receives the asset from the first argument
    /// passed to Complete.
    /// </summary>
    public class AssetHandle : YieldHandle
    {
        public virtual string Name
        {
            get { return name; }
        }
        public virtual Type Type
        {
            get { return type; }
        }
        public virtual UObject Asset
        {
            get { return asset; }
        }

        string name = string.Empty;
        UObject asset = null;
        Type type = null;

        public AssetHandle(string name)
        {
            this.name = name;
            // A null type leaves the asset type unspecified.
            this.type = null;
        }
        public AssetHandle(string name, Type type)
        {
            this.name = name;
            this.type = type;
        }

        protected override void OnCompleted(object[] args)
        {
            if (args != null && args.Length != 0)
            {
                // A first argument that is not a UnityEngine.Object leaves Asset null. The base
                // Complete calls this before notifying listeners.
                asset = args[0] as UObject;
            }
        }
    }
}
