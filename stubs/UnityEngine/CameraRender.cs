// Stand-in for the engine's camera render pass (UnityEngine Camera.Render): no pixels, only the script messages in the engine's order.
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class CameraRender
    {
        internal static void Render(Camera cam)
        {
            var previous = Camera.current;
            Camera.current = cam;
            try
            {
                Send(cam.gameObject, "OnPreCull");
                // Visibility is only the renderer's isVisible flag plus the layer mask, while
                // Unity tests each renderer against this camera's view.
                foreach (Renderer r in Object.FindObjectsOfType(typeof(Renderer)))
                    if (r.isVisible && (cam.cullingMask & (1 << r.gameObject.layer)) != 0) Send(r.gameObject, "OnWillRenderObject");
                Send(cam.gameObject, "OnPreRender");
                Send(cam.gameObject, "OnPostRender");
                RenderImage(cam);
            }
            finally { Camera.current = previous; }
        }

        static List<MonoBehaviour> Receivers(GameObject go, string message, int argc)
        {
            var list = new List<MonoBehaviour>();
            if (!go.activeInHierarchy) return list;
            foreach (var mb in go.GetComponents<MonoBehaviour>())
                if (mb != null && mb.enabled && Messages.Find(mb.GetType(), message, argc) != null) list.Add(mb);
            return list;
        }

        static void Send(GameObject go, string message)
        {
            foreach (var mb in Receivers(go, message, 0)) Lifecycle.Call(mb, message);
        }

        // Image effects run in component order: each gets the previous one's output, the last writes the camera target.
        static void RenderImage(Camera cam)
        {
            var effects = Receivers(cam.gameObject, "OnRenderImage", 2);
            if (effects.Count == 0) return;
            // The first source is a blank temporary texture, while in Unity it holds the camera's
            // rendered frame.
            var src = RenderTexture.GetTemporary(cam.pixelWidth, cam.pixelHeight, 24);
            for (int i = 0; i < effects.Count; i++)
            {
                var dst = i == effects.Count - 1 ? cam.targetTexture : RenderTexture.GetTemporary(cam.pixelWidth, cam.pixelHeight, 24);
                Lifecycle.Call(effects[i], "OnRenderImage", src, dst);
                RenderTexture.ReleaseTemporary(src);
                src = dst;
            }
        }
    }
}
