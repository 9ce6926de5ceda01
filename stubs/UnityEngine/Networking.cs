// Stand-in for the engine's UnityWebRequest and download handlers (UnityEngine.Networking): file:// and http(s):// through HttpClient,
// completing over frames; a plain rooted path is a local file; bundles asked for with a version hash go through Caching.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        internal bool m_Done;
        /// <summary>
        /// Unity's DownloadHandler also offers a public text property with the bytes decoded as
        /// UTF-8; this stub makes only the raw bytes public, and its Decode helper is internal.
        /// </summary>
        public byte[] data { get { return m_Data; } }
        internal static string Decode(byte[] b)
        {
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return System.Text.Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }
        internal virtual void Received(byte[] bytes) { m_Data = bytes; m_Done = true; }
        internal virtual void Succeeded(string url) { }
        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        readonly uint m_Crc;
        readonly Hash128 m_Hash;
        AssetBundle m_Bundle;
        bool m_Loaded, m_FromCache;
        public DownloadHandlerAssetBundle(string url, uint crc) { m_Crc = crc; }
        public DownloadHandlerAssetBundle(string url, Hash128 hash, uint crc) { m_Crc = crc; m_Hash = hash; }
        // A bundle asked for with a version hash comes from the cache when it is there, and goes into it once downloaded.
        internal byte[] Cached(string url)
        {
            var d = m_Hash.isValid ? Caching.Load(url, m_Hash) : null;
            m_FromCache = d != null;
            return d;
        }
        internal override void Succeeded(string url)
        {
            if (m_Crc != 0 && AssetBundle.Crc32(m_Data) != m_Crc)
                throw new InvalidOperationException("CRC Mismatch. Provided " + m_Crc + ", calculated " + AssetBundle.Crc32(m_Data) + " from data. Will not load AssetBundle");
            if (m_Hash.isValid && !m_FromCache) Caching.Store(url, m_Hash, m_Data);
        }
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_Loaded && m_Done && m_Data != null) { m_Loaded = true; m_Bundle = AssetBundle.Open(m_Data, m_Crc, ""); }
                return m_Bundle;
            }
        }
        public static AssetBundle GetContent(UnityWebRequest www)
        {
            var h = www.downloadHandler as DownloadHandlerAssetBundle;
            return h == null ? null : h.assetBundle;
        }
    }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
        internal override bool Tick() { return webRequest.Poll(); }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true }) { Timeout = Timeout.InfiniteTimeSpan };

        class Result { public long code; public string error; public byte[] data; public Dictionary<string, string> headers; }

        readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> m_ResponseHeaders;
        CancellationTokenSource m_Cancel;
        Task<Result> m_Task;
        UnityWebRequestAsyncOperation m_Op;
        long m_Received, m_Total = -1;
        bool m_Done, m_Aborted;

        public string url { get; set; }
        public string method { get; set; }
        public int timeout { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return m_Done; } }
        public float downloadProgress { get { return m_Done ? 1f : m_Total > 0 ? (float)Interlocked.Read(ref m_Received) / m_Total : m_Task == null ? -1f : 0f; } }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler)
        { this.url = url; this.method = method; this.downloadHandler = downloadHandler; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer()); }
        public static UnityWebRequest GetAssetBundle(string uri) { return GetAssetBundle(uri, 0u); }
        public static UnityWebRequest GetAssetBundle(string uri, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, crc)); }
        public static UnityWebRequest GetAssetBundle(string uri, Hash128 hash, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, hash, crc)); }

        public void SetRequestHeader(string name, string value)
        {
            // This stub checks only that the request has not been sent yet; Unity also throws
            // ArgumentException for a null or empty header name and refuses to override headers
            // the system sets itself, such as Content-Length.
            if (m_Task != null) throw new InvalidOperationException("UnityWebRequest has already been sent and its request headers cannot be altered");
            m_RequestHeaders[name] = value;
        }
        public string GetResponseHeader(string name) { string v; return m_ResponseHeaders != null && m_ResponseHeaders.TryGetValue(name, out v) ? v : null; }

        public AsyncOperation Send() { return SendWebRequest(); }
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Task != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
            m_Cancel = timeout > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource();
            var token = m_Cancel.Token;
            var ab = downloadHandler as DownloadHandlerAssetBundle;
            var cached = ab != null && url != null ? ab.Cached(url) : null;
            m_Task = cached != null ? Task.FromResult(new Result { code = 200, data = cached }) : IsLocal() ? Task.FromResult(ReadLocal()) : Task.Run(() => Download(token));
            m_Op = new UnityWebRequestAsyncOperation { webRequest = this };
            m_Op.Begin();
            return m_Op;
        }

        // A file:// URL or a plain rooted path is a local file.
        bool IsLocal() { return url != null && (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || Path.IsPathRooted(url) && !url.Contains("://")); }

        // A local file is read at once (the result is still taken in on the next frame).
        Result ReadLocal()
        {
            var r = new Result { headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) };
            try
            {
                var path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? Uri.UnescapeDataString(url.Substring(7)) : url;
                if (!File.Exists(path)) { r.error = "Cannot connect to destination host"; return r; }
                r.data = File.ReadAllBytes(path);
                m_Received = r.data.Length;
                r.code = 200;
                r.headers["Content-Length"] = r.data.Length.ToString();
            }
            catch (Exception e) { r.error = e.Message; r.code = 0; }
            return r;
        }

        async Task<Result> Download(CancellationToken token)
        {
            var r = new Result { headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) };
            try
            {
                using (var req = new HttpRequestMessage(new HttpMethod(method ?? kHttpVerbGET), url))
                {
                    foreach (var kv in m_RequestHeaders)
                        req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    using (var resp = await s_Client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, token))
                    {
                        r.code = (long)resp.StatusCode;
                        foreach (var h in resp.Headers) r.headers[h.Key] = string.Join(", ", h.Value);
                        foreach (var h in resp.Content.Headers) r.headers[h.Key] = string.Join(", ", h.Value);
                        if (resp.Content.Headers.ContentLength.HasValue) Interlocked.Exchange(ref m_Total, resp.Content.Headers.ContentLength.Value);
                        var ms = new MemoryStream();
                        using (var s = await resp.Content.ReadAsStreamAsync(token))
                        {
                            var buf = new byte[81920];
                            int n;
                            while ((n = await s.ReadAsync(buf, 0, buf.Length, token)) > 0) { ms.Write(buf, 0, n); Interlocked.Add(ref m_Received, n); }
                        }
                        r.data = ms.ToArray();
                        if (r.code >= 400) r.error = "HTTP/1.1 " + r.code + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (OperationCanceledException) { r.error = m_Aborted ? "Request aborted" : "Request timeout"; r.code = 0; }
            catch (HttpRequestException e) { r.error = e.InnerException is System.Net.Sockets.SocketException ? "Cannot connect to destination host" : "Unknown Error"; r.code = 0; }
            catch (Exception e) { r.error = e.Message; r.code = 0; }
            return r;
        }

        // Called each frame by the operation; takes the result in on the main thread.
        internal bool Poll()
        {
            if (m_Done) return true;
            if (m_Task == null || !m_Task.IsCompleted) return false;
            var r = m_Task.Result;
            responseCode = r.code;
            error = r.error;
            m_ResponseHeaders = r.headers;
            if (r.data != null && downloadHandler != null && !m_Aborted)
            {
                try { downloadHandler.Received(r.data); if (error == null) downloadHandler.Succeeded(url); }
                catch (Exception e) { error = e.Message; }
            }
            m_Done = true;
            return true;
        }

        // Waits for the result (used by WWW's blocking getters on local files).
        internal void Wait()
        {
            if (m_Task == null) return;
            try { m_Task.Wait(); } catch (AggregateException) { }
            Poll();
            if (m_Op != null && !m_Op.isDone) m_Op.Complete();
        }

        public void Abort()
        {
            if (m_Done || m_Task == null) return;
            m_Aborted = true;
            m_Cancel.Cancel();
            try { m_Task.Wait(); } catch (AggregateException) { }
            Poll();
            error = "Request aborted";
            responseCode = 0;
            if (m_Op != null && !m_Op.isDone) m_Op.Complete();
        }

        public void Dispose()
        {
            if (m_Task != null && !m_Task.IsCompleted) { m_Aborted = true; m_Cancel.Cancel(); }
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
        }
    }
}
