// Stand-in for the engine's WWW (UnityEngine): a download over UnityWebRequest; getters on an unfinished local (file://) download wait for it.
using System;
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_Request;
        AssetBundle m_Bundle;
        bool m_BundleLoaded;

        public WWW(string url) : this(url, default(Hash128), 0u) { }
        WWW(string url, Hash128 hash, uint crc)
        {
            // In this stub, both constructors send a GET through an asset-bundle download handler,
            // so a plain new WWW(url) gets the same handler as LoadFromCacheOrDownload. Unity
            // gives the plain constructor a buffer handler.
            m_Request = new UnityWebRequest(url, UnityWebRequest.kHttpVerbGET, new DownloadHandlerAssetBundle(url, hash, crc));
            m_Request.SendWebRequest();
        }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url, hash, crc); }

        public string url { get { return m_Request.url; } }
        public bool isDone { get { return m_Request.isDone; } }
        public float progress { get { var p = m_Request.downloadProgress; return p < 0f ? 0f : p; } }
        public override bool keepWaiting { get { return !m_Request.isDone; } }

        bool WaitUntilDoneIfPossible()
        {
            if (m_Request.isDone) return true;
            if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) { m_Request.Wait(); return true; }
            Debug.LogError("You are trying to load data from a www stream which has not completed the download yet.\nYou need to yield the download or wait until isDone returns true.");
            return false;
        }

        public string error
        {
            get
            {
                if (!m_Request.isDone) return null;
                return m_Request.error;
            }
        }
        public string text
        {
            get
            {
                if (!WaitUntilDoneIfPossible()) return "";
                var d = m_Request.downloadHandler.data;
                return d == null ? "" : DownloadHandler.Decode(d);
            }
        }
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_BundleLoaded)
                {
                    if (!WaitUntilDoneIfPossible()) return null;
                    m_BundleLoaded = true;
                    var h = m_Request.downloadHandler as DownloadHandlerAssetBundle;
                    if (h != null && m_Request.error == null) m_Bundle = h.assetBundle;
                }
                return m_Bundle;
            }
        }

        public void Dispose() { m_Request.Dispose(); }
    }
}
