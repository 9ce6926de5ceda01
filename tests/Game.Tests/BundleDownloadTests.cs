/*
 * Runs the background bundle download end to end against LocalServer, a loopback HTTP server
 * serving bundles from a dictionary. The boot callback writes two shipped bundles, the database,
 * the version file, the Resources lists of shipped bundles and of download priority, and a
 * persisted record of bundles fetched before. The game scripts in Main start the download on touch
 * down and retry failed downloads on touch up. The test then checks, in order: the queue, a fetch
 * the game needs before its turn, waiting while offline, the retries for a bundle the server
 * lacks, the updated record, and a late retry. All downloader state is static, so finally
 * unsubscribes the events and resets the downloader before ending the kit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CoreFoundation;
using CoreFoundation.Assets;
using CoreFoundation.Assets.Bundle;
using LauncherManager.Helpers;
using UnityEngine;
using Xunit;
using static Game.Tests.BundleBuilder;
using M = LauncherManager.Assets.Bundle.BundleLoadMethod;

namespace Game.Tests
{
    // A small HTTP server on 127.0.0.1 serving the given files; records the paths asked for.
    sealed class LocalServer : IDisposable
    {
        /// <summary>
        /// The listener is closed by Dispose, which is what ends the serving loop.
        /// </summary>
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// The serve loop reads Files and writes Requests under locks on those lists; the keys are
        /// absolute URL paths such as "/cdn/extra1.bundle".
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        public readonly string Root;

        public LocalServer()
        {
            // Binding a TcpListener to port 0 makes the system pick a free port; it is released at
            // once so HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Root);
            listener.Start();
            // The loop runs on the thread pool and answers requests one at a time.
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                // GetContextAsync throws once the listener is closed; that exception ends the
                // loop.
                try { c = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                byte[] body;
                // Requests records only the path, without the query, so the assertions compare
                // plain paths.
                lock (Requests) Requests.Add(c.Request.Url.AbsolutePath);
                lock (Files) Files.TryGetValue(c.Request.Url.AbsolutePath, out body);
                // An unknown path gets 404 with an empty body, which the downloader sees as a
                // failed download.
                c.Response.StatusCode = body == null ? 404 : 200;
                if (body != null) c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }

    public class BundleDownloadTests
    {
        // The game's scripts: a touch begins the background download, lifting it retries the failed downloads.
        const string Main = @"
function Main() end
function OnUpdate() end
function OnTouchDown() Asset.BeginBGDownLoad(true) end
function OnTouchUp() Asset.RetryDownLoadAssets() end";

        [Fact]
        public void BGDownLoad_OpenedByTheURLArgument_FetchesUnshippedBundles_AndWhatTheGameNeedsFirst()
        {
            // The handlers are kept in variables so finally can remove the same delegates from the
            // static events.
            var completed = new List<string>();
            var failed = new List<string>();
            var mainFails = new List<string>();
            Action<string> onCompleted = completed.Add, onFailed = failed.Add;
            Action<string, BundleDownLoadError> onMainFail = (n, e) => mainFails.Add(n + ":" + e);
            BundleBGDownLoad.Completed += onCompleted;
            BundleBGDownLoad.Failed += onFailed;
            BundleLoader.DownLoadBundleFailEvent += onMainFail;
            // The static URL is overwritten by the boot argument, so it is saved here and restored
            // in ResetDownloader.
            var savedUrl = BundleBGDownLoad.DownloadURL;
            using (var server = new LocalServer())
                try
                {
                    string record = null;
                    // Started as the Player starts it with --loader bundle --arg BGDownLoadURL=<server>, on the device
                    // the download serves (its record of fetched bundles lives in the persistent folder there).
                    StartKit.Boot(Kit.Setting("default", false, typeof(BundleLoader).FullName, "BGDownLoadURL=" + server.Root + "cdn/"), null, () =>
                    {
                        // lua and ui ship in StreamingAssets, and extra1 and extra2 exist only on
                        // the server. missing exists nowhere yet, and old is only named in the
                        // record.
                        BundleKit.Builtin("lua", ("Assets/Game/LuaScripts/Main.lua", Main));
                        BundleKit.Builtin("ui", ("Assets/Game/ui/t.txt", "shipped"));
                        var extra1 = Build(null, ("Assets/Game/extra1/a.txt", "one"));
                        server.Files["/cdn/extra1.bundle"] = extra1;
                        server.Files["/cdn/extra2.bundle"] = Build(null, ("Assets/Game/extra2/b.txt", "two"));
                        // extra1 carries its CRC and the version hash, and missing and extra2
                        // carry the version hash. All four downloadable bundles use
                        // cache-or-download methods.
                        Database(IOHelper.BuiltinPath("database.bundle"),
                            new[]
                            {
                                Info("lua", M.LoadFromFileAsync, new[] { "LuaScripts/Main.lua" }),
                                Info("ui", M.LoadFromCacheOrDownload, new[] { "ui/t.txt" }),
                                Info("old", M.LoadFromCacheOrDownload, new[] { "old/o.txt" }),
                                Info("extra1", M.LoadFromCacheOrDownloadAndSaveData, new[] { "extra1/a.txt" }, Crc(extra1), BundleKit.Hash),
                                Info("missing", M.LoadFromCacheOrDownload, new[] { "missing/m.txt" }, version: BundleKit.Hash),
                                Info("extra2", M.LoadFromCacheOrDownload, new[] { "extra2/b.txt" }, version: BundleKit.Hash),
                            },
                            new[] { Asset("LuaScripts/Main.lua"), Asset("ui/t.txt"), Asset("old/o.txt"), Asset("extra1/a.txt"), Asset("missing/m.txt"), Asset("extra2/b.txt") });
                        BundleKit.Version("1.0.0");
                        // Shipped in the package, already fetched in an earlier run, and the priority list.
                        var resources = Path.Combine(Application.dataPath, "Resources");
                        Directory.CreateDirectory(resources);
                        // Shipped bundles are listed by name hash, one per line.
                        File.WriteAllText(Path.Combine(resources, "hasBundleList.txt"), Id("lua") + "\n" + Id("ui") + "\n");
                        // The priority list uses the original-name hash that Info derives from
                        // "orig/" + name, which puts extra2 first.
                        File.WriteAllText(Path.Combine(resources, "UseABList.txt"), Id("orig/extra2") + "\n");
                        record = Path.Combine(Application.persistentDataPath, "ZL_Loader.txt");
                        // old is recorded as fetched, so it is never queued.
                        File.WriteAllText(record, Id("old") + "\n");
                        Application.platform = RuntimePlatform.Android;
                    });
                    StartKit.Frames(200);
                    Assert.True(App.IsInitialized);
                    Assert.True(BundleBGDownLoad.IsOpen);
                    // Three bundles are queued: extra1, missing and extra2. They are neither
                    // shipped nor recorded, and extra2 leads because it is on the priority list.
                    Assert.True(BundleKit.Until(() => BundleBGDownLoad.PrepareLoadList.Count == 3, 10));
                    Assert.Equal("extra2", BundleBGDownLoad.PrepareLoadList.Peek().Name);
                    // State 0: nothing has begun the download yet.
                    Assert.Equal(0, BundleBGDownLoad.BGDownLoadState());
                    Engine.Frames(5);
                    // Queued bundles are not fetched until a touch begins the download.
                    Assert.Empty(server.Requests);

                    // Needed before its turn: the loader fetches it from the server and records it.
                    Assert.Equal("one", Text("extra1/a.txt"));
                    Assert.Equal(new[] { "/cdn/extra1.bundle" }, server.Requests);

                    // Begun while offline, the download waits and takes nothing from its queue until the device is back.
                    Application.internetReachability = NetworkReachability.NotReachable;
                    // The touch runs OnTouchDown, which begins the download while the device is
                    // unreachable.
                    StartKit.Touch(TouchPhase.Began, Vector2.zero);
                    Engine.Frames(200);
                    Assert.Single(server.Requests);
                    // After 200 offline frames, the only request is still the earlier one, and the
                    // queue is untouched.
                    Assert.Equal(3, BundleBGDownLoad.PrepareLoadList.Count);
                    Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                    Assert.True(BundleKit.Until(() => failed.Count > 0));
                    // extra1 is not fetched again because the record already holds it. missing is
                    // requested three times before it counts as failed.
                    Assert.Equal(new[] { "/cdn/extra1.bundle", "/cdn/extra2.bundle", "/cdn/missing.bundle", "/cdn/missing.bundle", "/cdn/missing.bundle" }, server.Requests);
                    // Completed fired twice, once each for extra2 and extra1. Failed fired once
                    // for missing with the download error.
                    Assert.Equal(new[] { "2/3", "1/3" }, completed);
                    Assert.Equal(new[] { "1missing:download" }, failed);
                    Assert.Contains("missing:download", BundleBGDownLoad.GetFailData());
                    // The record keeps insertion order: old from before, extra1 from the on-demand
                    // load, then extra2 from the background download.
                    Assert.Equal(new[] { Id("old"), Id("extra1"), Id("extra2") }, Array.ConvertAll(File.ReadAllLines(record), int.Parse));
                    Assert.False(BundleBGDownLoad.IsLoad(Id("missing")));
                    // With the queue worked through and the failure set aside, nothing is left to
                    // download, and the state moves to 1.
                    Assert.False(BundleBGDownLoad.NeedDownLoad());
                    Assert.Equal(1, BundleBGDownLoad.BGDownLoadState());

                    // The game takes a downloaded bundle from the engine's cache, a shipped one from StreamingAssets.
                    Assert.Equal("two", Text("extra2/b.txt"));
                    Assert.Equal("shipped", Text("ui/t.txt"));
                    // Both loads were served without contacting the server; the request count is
                    // still 5.
                    Assert.Equal(5, server.Requests.Count);

                    // One the server lacks stops the loader's downloads until the game retries them.
                    var m = AssetManager.LoadAsync("missing/m.txt");
                    // The loader's own download of missing fails and raises
                    // DownLoadBundleFailEvent once, leaving the handle incomplete for at least 20
                    // frames.
                    Assert.False(BundleKit.Until(() => m.IsCompleted, 20));
                    Assert.Equal(new[] { "missing:download" }, mainFails);
                    server.Files["/cdn/missing.bundle"] = Build(null, ("Assets/Game/missing/m.txt", "late"));
                    // Lifting the touch runs OnTouchUp, which calls RetryDownLoadAssets; the state
                    // reads 2 immediately after.
                    StartKit.Touch(TouchPhase.Ended, Vector2.zero);
                    Assert.Equal(2, BundleBGDownLoad.BGDownLoadState());
                    // Once retried, the pending handle completes with the bundle the server now
                    // has, and missing is marked loaded.
                    Assert.True(BundleKit.Until(() => m.IsCompleted, 200));
                    Assert.Equal("late", ((TextAsset)m.Asset).text);
                    Assert.True(BundleBGDownLoad.IsLoad(Id("missing")));
                }
                finally
                {
                    BundleBGDownLoad.Completed -= onCompleted;
                    BundleBGDownLoad.Failed -= onFailed;
                    BundleLoader.DownLoadBundleFailEvent -= onMainFail;
                    // The downloader is reset before the kit ends, restoring the URL that was
                    // saved before boot.
                    ResetDownloader(savedUrl);
                    StartKit.End();
                    BundleKit.End();
                }
        }

        static string Text(string path)
        {
            var h = AssetManager.LoadAsync<TextAsset>(path);
            // Allows up to 200 frames; a load that has not completed by then fails the test here
            // instead of at the cast.
            Assert.True(BundleKit.Until(() => h.IsCompleted, 200));
            return ((TextAsset)h.Asset).text;
        }

        static void ResetDownloader(string url)
        {
            // Closing the downloader and clearing its begin flag and record path means the next
            // boot starts it again from scratch.
            BundleBGDownLoad.IsOpen = false;
            BundleBGDownLoad.BeginBGDownLoad = false;
            BundleBGDownLoad.DownloadURL = url;
            BundleBGDownLoad.LoadedFilePath = string.Empty;
            // The retry call runs before the lists are cleared, so the queue and the loaded list
            // end empty.
            BundleBGDownLoad.RetryBGDownLoadBundle();
            BundleBGDownLoad.PrepareLoadList.Clear();
            BundleBGDownLoad.loadedList.Clear();
        }
    }
}
