// Stand-in for the engine's Screen (UnityEngine): a window size the host sets.
namespace UnityEngine
{
    public static class Screen
    {
        static int s_Width = 720, s_Height = 1280;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        public static bool fullScreen { get; set; } = true;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            s_Width = width; s_Height = height; fullScreen = fullscreen;
        }
    }
}
