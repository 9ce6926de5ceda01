/*
 * Loads assets through Unity's Resources API and loads or unloads scenes through SceneManager in
 * additive mode. Initialize caches every loaded shader and warms up every ShaderVariantCollection,
 * then runs the base initialization. The sync and async asset paths use the same lookup order:
 * Resources.Load, then the static ExtendLoader callback if one is set, then an error log if both
 * return null. Scene calls first reduce the given name with IOHelper.GetFileNameWithoutExt and
 * pass the result to SceneManager. RefreshAsyncImpl runs the base refresh and logs how long it
 * took in milliseconds.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using LauncherManager;
using LauncherManager.Helpers;
using LauncherManager.LLog;

namespace CoreFoundation.Assets
{
    /// <summary>
    /// 框架内容：不处理，原生资源加载调用
    /// </summary>
    [DisplayName("Default Loader")]
    public class AssetDefaultLoader : AssetLoader
    {
        /// <summary>
        /// Fallback loader used when Resources.Load finds nothing, on the sync and async paths.
        /// </summary>
        public static ExtendLoaderCallback ExtendLoader { get; set; }
        /// <summary>
        /// Raised with the asset name only from LoadAsyncImpl, before Resources.Load runs; LoadImpl
        /// never raises it.
        /// </summary>
        public static event Action<string> LoadImplEvent;

        public override IEnumerator Initialize()
        {
            // 预加载shader
            Shaders.Cache(Resources.FindObjectsOfTypeAll<Shader>());
            
            // 预热shader
            var variants = Resources.FindObjectsOfTypeAll<ShaderVariantCollection>();
            // Warming runs before the base initialization, so collected variants are prepared
            // before anything the base step starts.
            for (int i = 0; i < variants.Length; ++i)
            {
                variants[i].WarmUp();
            }

            // Draining the base iterator by hand passes each of its yielded values through this
            // coroutine unchanged.
            var iter = base.Initialize();
            while (iter.MoveNext())
            {
                yield return iter.Current;
            }
        }
        
        public override bool LoadScene(string name)
        {
            // The same reduced name is used both to load the scene and to check it afterwards.
            string sceneName = IOHelper.GetFileNameWithoutExt(name);
            SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
            // The result is the validity of the scene SceneManager finds by that name right after
            // the call; it does not wait for the scene to finish loading.
            return SceneManager.GetSceneByName(sceneName).IsValid();
        }

        public override bool UnloadScene(string name)
        {
            string sceneName = IOHelper.GetFileNameWithoutExt(name);
            
            var scene = SceneManager.GetSceneByName(sceneName);
            // False means no scene by that name was found, and nothing is unloaded; true only
            // means an unload was started, because the returned operation is not awaited.
            if (!scene.IsValid()) return false;

            SceneManager.UnloadSceneAsync(scene);
            return true;
        }

        protected override UnityEngine.Object LoadImpl(string name, Type type)
        {
            // A null type asks Resources for any UnityEngine.Object at that path.
            if (type == null) type = typeof(UnityEngine.Object);

            UnityEngine.Object asset = Resources.Load(name, type);
            // 加载外部资源
            if (asset == null && ExtendLoader != null)
            {
                asset = ExtendLoader(name, type);
            }

            if (asset == null)
            {
                // On failure the error is logged and null is still returned, so callers must check
                // the result.
                Log.Error($"Load asset failed: {name}");
            }
            return asset;
        }

        /// <summary>
        /// Loads as LoadImpl does: Resources first, then ExtendLoader, both synchronously. The
        /// one-frame yield keeps completion asynchronous for the caller.
        /// </summary>
        protected override IEnumerator LoadAsyncImpl(AssetHandle context)
        {
            Type type = context.Type;
            if (type == null) type = typeof(UnityEngine.Object);
            
            LoadImplEvent?.Invoke(context.Name);
            UnityEngine.Object asset = Resources.Load(context.Name, type);
            
            // 加载外部资源
            if (asset == null && ExtendLoader != null)
            {
                asset = ExtendLoader(context.Name, type);
            }

            // The wait comes after the loading work, so Complete is always called at least one
            // frame after the coroutine starts.
            yield return null;
            
            if (asset == null)
            {
                Log.Error($"Load asset failed: {context.Name}");
            }
            
            // Complete runs even when asset is null, so anything waiting on the handle is released
            // on failure too.
            context.Complete(asset);
        }

        protected override void UnloadImpl(string name)
        {
            // The asset is looked up in the cache by its AssetManager id; only non-GameObject
            // assets are passed to Resources.UnloadAsset, which in Unity does not accept
            // GameObjects.
            int id = AssetManager.AssetId(name);
            var asset = GetCacheAsset(id);
            if (asset != null && !(asset is GameObject))
            {
                // 释放资源
                Resources.UnloadAsset(asset);
            }
        }

        protected override IEnumerator LoadSceneAsyncImpl(AssetSceneHandle context)
        {
            string sceneName = IOHelper.GetFileNameWithoutExt(context.Name);
            var operation = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
            // The operation is attached to the handle before the first yield, so the handle can
            // see it while the load is still running.
            context.Depend(new AsyncOperationHandle(operation));
            yield return operation;
            
            context.Complete();
        }

        protected override IEnumerator UnloadSceneAsyncImpl(AssetSceneHandle context)
        {
            string sceneName = IOHelper.GetFileNameWithoutExt(context.Name);
            var scene = SceneManager.GetSceneByName(sceneName);
            if (scene.IsValid())
            {
                var operation = SceneManager.UnloadSceneAsync(sceneName);
                context.Depend(new AsyncOperationHandle(operation));
                yield return operation;
            }
            else
            {
                // Waiting one frame here keeps both branches asynchronous, so Complete is never
                // reached in the same frame the coroutine started.
                yield return null;
            }
            
            // Complete is called whether or not a scene with that name existed.
            context.Complete();
        }

        protected override IEnumerator RefreshAsyncImpl(YieldHandle handle, bool deepMode)
        {
            // 计算总时间
            float beginTime = Time.realtimeSinceStartup;
            var iter = base.RefreshAsyncImpl(handle, deepMode);
            while (iter.MoveNext())
            {
                yield return iter.Current;
            }
            // realtimeSinceStartup ignores timeScale, so this measures wall-clock time across
            // every frame the base refresh yielded.
            float usedTime = Time.realtimeSinceStartup - beginTime;

            string valueFormatStr = "<color=#FFA500>{0}</color>";
            // Example: usedTime 0.01234 s becomes 12.34 and prints as "12.34"; a value under 1 ms
            // such as 0.0005 s prints as ".5", because the "#" format drops the leading zero.
            Log.InfoFormat(
                "<color=#7FFFD4>[GCAsset]:</color> Mode={0} Time={1}ms",
                string.Format(valueFormatStr, deepMode ? "Deep" : "Normal"),
                string.Format(valueFormatStr, (usedTime * 1000.0f).ToString("#.##")));
        }
    }
}
