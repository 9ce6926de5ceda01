// Stand-in for the engine's Camera (UnityEngine): holds its settings; screen/viewport/world conversions for orthographic and perspective cameras.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only two clear modes; Unity also has Depth and Nothing.
    /// </summary>
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }
    /// <summary>
    /// Empty here; Unity defines Default, Perspective, Orthographic and CustomAxis.
    /// </summary>
    public enum TransparencySortMode { }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        float m_Aspect = -1f;

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
        public TransparencySortMode transparencySortMode { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height;
                Rect r = rect;
                return new Rect(r.x * w, r.y * h, r.width * w, r.height * h);
            }
            set { float w = Screen.width, h = Screen.height; rect = new Rect(value.x / w, value.y / h, value.width / w, value.height / h); }
        }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        public float aspect
        {
            get { if (m_Aspect > 0f) return m_Aspect; Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; }
            set { m_Aspect = value; }
        }

        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras) if (c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public static Camera current { get; internal set; }
        public static Camera[] allCameras
        {
            get
            {
                var list = new List<Camera>();
                foreach (Camera c in FindObjectsOfType(typeof(Camera))) if (c.isActiveAndEnabled) list.Add(c);
                return list.ToArray();
            }
        }

        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }

        // Viewport (0..1, z = distance along the view direction) to world, and back.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float hh = orthographic ? orthographicSize : position.z * Mathf.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
            Vector3 local = new Vector3((position.x * 2f - 1f) * hh * aspect, (position.y * 2f - 1f) * hh, position.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        public void Render() { CameraRender.Render(this); }
    }
}
