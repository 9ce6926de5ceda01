/*
 * Routes all asset and scene requests through one static AssetLoader that SetLoader installs. Only
 * Shutdown, ReStart and Update check it for null, so every load and scene call needs SetLoader
 * first. A host runs Prepare and Initialize as coroutines, calls Update each frame, and calls
 * Shutdown to drop the loader.
 */
using System;
using System.Collections;
using LauncherManager.Framework;

namespace CoreFoundation.Assets
{
	public static class AssetManager
	{
	    public static int InvaildId
	    {
	        get
	        {
	            return -1;
	        }
	    }

	    public static int LoadConcurrency { get; set; } = -1;

		public static AssetLoader Loader
		{
			get
			{
				return loader;
			}
		}

		internal static event Action Updating = null;

		private static AssetLoader loader = null;

		public static int AssetId(string name)
		{
			return LauncherManager.Helpers.IOHelper.PathHashCode(name);
		}

		public static UnityEngine.Object Load(string name)
		{
			return loader.Load(name, null);
	    }

	    public static UnityEngine.Object Load(string name, Type type)
	    {
	        return loader.Load(name, type);
	    }

	    /// <summary>
	    /// The cast uses as, so an object that is not a T comes back as null instead of throwing.
	    /// </summary>
	    public static T Load<T>(string name) where T : UnityEngine.Object
	    {
	        return loader.Load(name, typeof(T)) as T;
	    }

		public static LauncherManager.AssetHandle LoadAsync(string name)
		{
			return loader.LoadAsync(name, null);
		}

		public static LauncherManager.AssetHandle LoadAsync<T>(string name) where T : UnityEngine.Object
		{
			return loader.LoadAsync(name, typeof(T));
		}

	    public static LauncherManager.AssetHandle LoadAsync(string name, Type type)
	    {
	        return loader.LoadAsync(name, type);
	    }

	    public static bool Unload(string name)
		{
			return loader.Unload(name);
	    }

		public static LauncherManager.YieldHandle RefreshAsync(bool deepMode)
		{
			return loader.Refresh(deepMode);
		}

		public static void SetLoader(AssetLoader assetLoader)
		{
			loader = assetLoader;
		}

		public static IEnumerator Prepare()
		{
			// As an iterator body, this runs only on the first MoveNext, so it uses whichever
			// loader is set at that moment; each step the loader yields is passed on unchanged.
			var iter = loader.Prepare();

			while (iter.MoveNext())
				yield return iter.Current;
		}

		public static IEnumerator Initialize()
		{
			var iter = loader.Initialize();

			while (iter.MoveNext())
			{
				yield return iter.Current;
			}
		}

		internal static void Shutdown()
		{
			if (loader == null)
			{
				return;
			}

			loader.Shutdown();
			// After this, Shutdown, ReStart and Update do nothing, but load and scene calls throw
			// NullReferenceException until SetLoader runs again.
			loader = null;
		}

		public static void ReStart()
		{
			if (loader == null)
				return;

			loader.ReStart();
		}

		public static void Update()
		{
	        if (loader != null)
	        {
	            Profiler.BeginSample("AssetLoader.Update");
	            loader.Update();
	            Profiler.EndSample();
	        }

	        // Updating handlers run on every Update call, even when no loader is set.
	        Updating?.Invoke();
	    }

		internal static bool LoadScene(string name)
		{
			return loader.LoadScene(name);
		}

		internal static bool UnloadScene(string name)
		{
			return loader.UnloadScene(name);
		}

		internal static LauncherManager.YieldHandle LoadSceneAsync(string name)
		{
			return loader.LoadSceneAsync(name);
		}

		internal static LauncherManager.YieldHandle UnloadSceneAsync(string name)
		{
			return loader.UnloadSceneAsync(name);
		}
	}
}
