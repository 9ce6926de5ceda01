// Stand-in for the engine's SystemInfo, Graphics, RenderSettings, LightmapSettings, Light, Canvas and UnityEngine.Rendering types: values only, no GPU.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    // Describes the machine the player runs on; the host may set other values.
    public static class SystemInfo
    {
        public static string deviceModel { get; set; } = "Desktop (" + RuntimeInformation.OSArchitecture + ")";
        public static string deviceName { get; set; } = Environment.MachineName;
        public static string operatingSystem { get; set; } = RuntimeInformation.OSDescription;
        public static string processorType { get; set; } = RuntimeInformation.ProcessArchitecture.ToString();
        public static int processorCount { get; set; } = Environment.ProcessorCount;
        public static int systemMemorySize { get; set; } = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static string graphicsDeviceName { get; set; } = "Null Device";
        public static string graphicsDeviceVendor { get; set; } = "None";
        public static string graphicsDeviceVersion { get; set; } = "NULL 1.0 [1.0]";
        public static int graphicsMemorySize { get; set; }
    }

    public sealed class LightProbes : Object { }
    public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1 }

    public sealed class LightmapSettings : Object
    {
        public static LightProbes lightProbes { get; set; }
        public static LightmapsMode lightmapsMode { get; set; } = LightmapsMode.CombinedDirectional;
    }

    public sealed class RenderSettings : Object
    {
        public static Material skybox { get; set; }
        public static Rendering.AmbientMode ambientMode { get; set; }
        public static Rendering.DefaultReflectionMode defaultReflectionMode { get; set; }
    }

    // Textures hold no pixels, so a blit has nothing to copy.
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
    }

    /// <summary>
    /// Light carries no members here; Unity's Light has settings such as type, colour, intensity
    /// and range.
    /// </summary>
    public sealed class Light : Behaviour { }

    public sealed class Canvas : Behaviour
    {
        static Material s_Default;
        public static Material GetDefaultCanvasMaterial()
        {
            if (s_Default == null) s_Default = new Material(Shader.Find("UI/Default"));
            return s_Default;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Flat = 3 }
    public enum DefaultReflectionMode { Custom = 1 }

    public sealed class SortingGroup : Behaviour
    {
        int m_SortingLayerID;
        public int sortingLayerID { get { return m_SortingLayerID; } set { m_SortingLayerID = value; } }
        public string sortingLayerName { get { return SortingLayer.IDToName(m_SortingLayerID) ?? "Default"; } set { m_SortingLayerID = SortingLayer.NameToID(value); } }
        public int sortingOrder { get; set; }
    }
}
