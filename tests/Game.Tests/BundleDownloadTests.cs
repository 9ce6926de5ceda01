using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
        readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        public readonly string Root;

        public LocalServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Root);
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                byte[] body;
                lock (Requests) Requests.Add(c.Request.Url.AbsolutePath);
                lock (Files) Files.TryGetValue(c.Request.Url.AbsolutePath, out body);
                c.Response.StatusCode = body == null ? 404 : 200;
                if (body != null) c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }

    public class BundleDownloadTests
    {
        [Fact]
        public void BGDownLoad_FetchesUnshippedBundles_RecordsThem_FailsMissingAfterRetries()
        {
            var completed = new List<string>();
            var failed = new List<string>();
            var mainFails = new List<string>();
            Action<string> onCompleted = completed.Add, onFailed = failed.Add;
            Action<string, BundleDownLoadError> onMainFail = (n, e) => mainFails.Add(n + ":" + e);
            BundleBGDownLoad.Completed += onCompleted;
            BundleBGDownLoad.Failed += onFailed;
            BundleLoader.DownLoadBundleFailEvent += onMainFail;
            var savedUrl = BundleBGDownLoad.DownloadURL;
            using (var server = new LocalServer())
                try
                {
                    AppKit.End();
                    Engine.Reset();
                    BundleKit.Builtin("ui", ("Assets/Game/ui/t.txt", "shipped"));
                    var extra1 = Build(null, ("Assets/Game/extra1/a.txt", "one"));
                    var extra2 = Build(null, ("Assets/Game/extra2/b.txt", "two"));
                    server.Files["/cdn/extra1.bundle"] = extra1;
                    server.Files["/cdn/extra2.bundle"] = extra2;
                    Database(IOHelper.BuiltinPath("database.bundle"),
                        new[]
                        {
                            Info("ui", M.LoadFromCacheOrDownload, new[] { "ui/t.txt" }),
                            Info("old", M.LoadFromCacheOrDownload, new[] { "old/o.txt" }),
                            Info("extra1", M.LoadFromCacheOrDownloadAndSaveData, new[] { "extra1/a.txt" }, Crc(extra1), BundleKit.Hash),
                            Info("missing", M.LoadFromCacheOrDownload, new[] { "missing/m.txt" }, version: BundleKit.Hash),
                            Info("extra2", M.LoadFromCacheOrDownload, new[] { "extra2/b.txt" }, version: BundleKit.Hash),
                        },
                        new[] { Asset("ui/t.txt"), Asset("old/o.txt"), Asset("extra1/a.txt"), Asset("missing/m.txt"), Asset("extra2/b.txt") });
                    BundleKit.Version("1.0.0");
                    // Shipped in the package, already fetched in an earlier run, and the priority list.
                    var resources = Path.Combine(Application.dataPath, "Resources");
                    Directory.CreateDirectory(resources);
                    File.WriteAllText(Path.Combine(resources, "hasBundleList.txt"), Id("ui") + "\n");
                    File.WriteAllText(Path.Combine(resources, "UseABList.txt"), Id("orig/extra2") + "\n");
                    var record = Path.Combine(Application.persistentDataPath, "ZL_Loader.txt");
                    File.WriteAllText(record, Id("old") + "\n");
                    BundleBGDownLoad.LoadedFilePath = record;

                    BundleBGDownLoad.OpenBGDownLoadBunlde(server.Root + "cdn/", true);
                    BundleKit.Start(typeof(TestApp).FullName);
                    Assert.True(BundleKit.Until(() => App.IsInitialized));
                    Assert.True(BundleKit.Until(() => BundleBGDownLoad.PrepareLoadList.Count == 3, 10));
                    Assert.Equal("extra2", BundleBGDownLoad.PrepareLoadList.Peek().Name);
                    Assert.Equal(0, BundleBGDownLoad.BGDownLoadState());
                    Engine.Frames(5);
                    Assert.Empty(server.Requests);

                    BundleBGDownLoad.BeginBGDownLoad = true;
                    Assert.True(BundleKit.Until(() => failed.Count > 0));
                    Assert.Equal(new[] { "/cdn/extra2.bundle", "/cdn/extra1.bundle", "/cdn/missing.bundle", "/cdn/missing.bundle", "/cdn/missing.bundle" }, server.Requests);
                    Assert.Equal(new[] { "2/3", "1/3" }, completed);
                    Assert.Equal(new[] { "1missing:download" }, failed);
                    Assert.Contains("missing:download", BundleBGDownLoad.GetFailData());
                    Assert.Equal(new[] { Id("old"), Id("extra2"), Id("extra1") }, Array.ConvertAll(File.ReadAllLines(record), int.Parse));
                    Assert.True(BundleBGDownLoad.IsLoad(Id("extra1")));
                    Assert.False(BundleBGDownLoad.IsLoad(Id("missing")));
                    Assert.False(BundleBGDownLoad.NeedDownLoad());
                    Assert.Equal(2, BundleBGDownLoad.BGDownLoadState());

                    // The loader takes downloaded bundles from the engine's cache; a shipped one from StreamingAssets.
                    Assert.False(File.Exists(IOHelper.ExternalPath("extra1.bundle")));
                    Assert.Equal("one", Text("extra1/a.txt"));
                    Assert.Equal("two", Text("extra2/b.txt"));
                    Assert.Equal("shipped", Text("ui/t.txt"));

                    // A bundle neither cached nor on disk stops the loader's downloads until they are retried.
                    var m = AssetManager.LoadAsync("missing/m.txt");
                    Assert.False(BundleKit.Until(() => m.IsCompleted, 20));
                    Assert.Equal(new[] { "missing:download" }, mainFails);
                    File.WriteAllBytes(IOHelper.ExternalPath("missing.bundle"), Build(null, ("Assets/Game/missing/m.txt", "late")));
                    BundleLoader.RetryDownLoadAssets();
                    Assert.True(BundleKit.Until(() => m.IsCompleted, 20));
                    Assert.Equal("late", ((TextAsset)m.Asset).text);
                    Assert.True(BundleBGDownLoad.IsLoad(Id("missing")));
                }
                finally
                {
                    BundleBGDownLoad.Completed -= onCompleted;
                    BundleBGDownLoad.Failed -= onFailed;
                    BundleLoader.DownLoadBundleFailEvent -= onMainFail;
                    ResetDownloader(savedUrl);
                    BundleKit.End();
                }
        }

        static string Text(string path)
        {
            var h = AssetManager.LoadAsync<TextAsset>(path);
            Assert.True(BundleKit.Until(() => h.IsCompleted, 30));
            return ((TextAsset)h.Asset).text;
        }

        static void ResetDownloader(string url)
        {
            BundleBGDownLoad.IsOpen = false;
            BundleBGDownLoad.BeginBGDownLoad = false;
            BundleBGDownLoad.DownloadURL = url;
            BundleBGDownLoad.LoadedFilePath = string.Empty;
            BundleBGDownLoad.RetryBGDownLoadBundle();
            BundleBGDownLoad.PrepareLoadList.Clear();
            BundleBGDownLoad.loadedList.Clear();
            ((System.Collections.IList)typeof(BundleBGDownLoad).GetField("failDownloadList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }
    }
}
