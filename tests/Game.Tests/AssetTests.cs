/*
 * Checks the asset manager with the default loader that AppKit.Boot installs: loads from
 * Resources, the ExtendLoader hook for names Resources lacks, caching by name and type, Unload and
 * RefreshAsync. Async handles only advance when Engine.Frames pumps frames, so each test counts
 * frames before checking completion. ExtendLoader, LoadImplEvent and the manager are static, so
 * every test resets them in finally; otherwise a hook would leak into later tests.
 */
using System;
using System.Collections.Generic;
using CoreFoundation.Assets;
using LauncherManager;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AssetTests
    {
        [Fact]
        public void Assets_DefaultLoaderOnAppFrames()
        {
            try
            {
                AppKit.Boot();
                Assert.IsType<AssetDefaultLoader>(AssetManager.Loader);

                var text = Assert.IsType<TextAsset>(AssetManager.Load("Texts/hello"));
                Assert.Equal("hello asset", text.text);
                // A typed load of a name already loaded returns the cached instance rather than a
                // new one.
                Assert.Same(text, AssetManager.Load<TextAsset>("Texts/hello"));

                var made = new TextAsset("made");
                // Only "ext/made" resolves; every other name still gets null, so failures
                // elsewhere behave as before.
                AssetDefaultLoader.ExtendLoader = (name, type) => name == "ext/made" ? made : null;
                var handle = AssetManager.LoadAsync<TextAsset>("ext/made");
                // The handle never completes on the frame it is requested.
                Assert.False(handle.IsCompleted);
                Engine.Frames(2);
                Assert.True(handle.IsCompleted);
                Assert.Same(made, handle.Asset);
                Assert.Same(made, AssetManager.Load("ext/made"));

                // Unload returns true only when the name was loaded; the second call finds nothing
                // and returns false.
                Assert.True(AssetManager.Unload("Texts/hello"));
                Assert.False(AssetManager.Unload("Texts/hello"));

                using (var log = new LogCapture())
                {
                    // A shallow refresh (false) still takes frames, and it logs "[GCAsset]" while
                    // it runs.
                    var refresh = AssetManager.RefreshAsync(false);
                    Assert.False(refresh.IsCompleted);
                    Engine.Frames(3);
                    Assert.True(refresh.IsCompleted);
                    Assert.True(log.Has("[GCAsset]"));
                }
            }
            finally
            {
                AssetDefaultLoader.ExtendLoader = null;
                AppKit.End();
            }
        }

        [Fact]
        public void Assets_LoadRulesAndFallbacks()
        {
            var events = new List<string>();
            Action<string> onLoad = events.Add;
            // The event records names that reach the loader's load step; the assertion below shows
            // the failed async load raises it and the failed sync one does not.
            AssetDefaultLoader.LoadImplEvent += onLoad;
            try
            {
                AppKit.Boot();
                using (var log = new LogCapture())
                {
                    // Not in Resources and no ExtendLoader: null and an error, sync and async.
                    Assert.Null(AssetManager.Load("Texts/none"));
                    Assert.True(log.Has("Load asset failed: Texts/none"));
                    var handle = AssetManager.LoadAsync("Texts/nothing");
                    Engine.Frames(2);
                    Assert.True(handle.IsCompleted);
                    Assert.Null(handle.Asset);
                    Assert.True(log.Has("Load asset failed: Texts/nothing"));
                    Assert.Equal(new[] { "Texts/nothing" }, events);
                }

                // Resources comes first; ExtendLoader only fills what Resources lacks, with the type asked for.
                var asked = new List<Type>();
                var extra = new TextAsset("extra");
                AssetDefaultLoader.ExtendLoader = (name, type) => { asked.Add(type); return extra; };
                Assert.Equal("hello asset", AssetManager.Load<TextAsset>("Texts/hello").text);
                Assert.Same(extra, AssetManager.Load("Texts/none"));
                // Only one call reached the hook: "Texts/hello" was served by Resources, and the
                // untyped Load asked for UnityEngine.Object.
                Assert.Equal(new[] { typeof(UnityEngine.Object) }, asked);

                // A cached asset of another type is loaded again; an unloaded one comes anew from Resources.
                var first = AssetManager.Load<TextAsset>("Texts/hello");
                // A cached TextAsset does not satisfy a request for Texture2D, so the same name
                // yields an asset of the requested type.
                Assert.IsType<Texture2D>(AssetManager.Load("Texts/hello", typeof(Texture2D)));
                var again = AssetManager.Load<TextAsset>("Texts/hello");
                Assert.True(AssetManager.Unload("Texts/hello"));
                Assert.NotSame(again, AssetManager.Load<TextAsset>("Texts/hello"));
                // The typed TextAsset load still returns the first instance after the Texture2D
                // load; only Unload makes the next load produce a new object.
                Assert.Same(first, again);
            }
            finally
            {
                AssetDefaultLoader.LoadImplEvent -= onLoad;
                AssetDefaultLoader.ExtendLoader = null;
                AppKit.End();
            }
        }
    }
}
