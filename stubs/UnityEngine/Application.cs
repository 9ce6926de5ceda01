// Stand-in for the engine's Application (UnityEngine): paths set by the host (default under the working folder), a desktop player.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, PS3 = 9, XBOX360 = 10,
        Android = 11, LinuxPlayer = 13, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20
    }

    public enum SystemLanguage
    {
        English = 10, ChineseSimplified = 40
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaLocalAreaNetwork = 2 }

    public enum ThreadPriority { Normal = 2, High = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string s_DataPath, s_StreamingAssetsPath, s_PersistentDataPath, s_TemporaryCachePath;

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        static string Norm(string p) { return p == null ? null : Path.GetFullPath(p).Replace('\\', '/').TrimEnd('/'); }

        /// <summary>
        /// Settable here and, until set, Assets under the working folder; Unity's dataPath is
        /// read-only.
        /// </summary>
        public static string dataPath
        {
            get { return s_DataPath ?? Norm(Path.Combine(Directory.GetCurrentDirectory(), "Assets")); }
            set { s_DataPath = Norm(value); }
        }
        public static string streamingAssetsPath
        {
            get { return s_StreamingAssetsPath ?? dataPath + "/StreamingAssets"; }
            set { s_StreamingAssetsPath = Norm(value); }
        }
        public static string persistentDataPath
        {
            get { return s_PersistentDataPath ?? Ensure(Norm(Path.Combine(Directory.GetCurrentDirectory(), "PlayerData", "Persistent"))); }
            set { s_PersistentDataPath = Ensure(Norm(value)); }
        }
        public static string temporaryCachePath
        {
            get { return s_TemporaryCachePath ?? Ensure(Norm(Path.Combine(Directory.GetCurrentDirectory(), "PlayerData", "Temp"))); }
            set { s_TemporaryCachePath = Ensure(Norm(value)); }
        }
        static string Ensure(string p) { if (p != null) Directory.CreateDirectory(p); return p; }

        /// <summary>
        /// Settable here, as are isEditor, systemLanguage and internetReachability, which are
        /// read-only in Unity.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isEditor { get; set; }
        /// <summary>
        /// Always true here; in Unity it is false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static string unityVersion { get { return "2018.4.0f1"; } }
        public static string identifier { get; set; } = "com.player.game";

        /// <summary>
        /// Raises quitting at once, then asks PlayerLoop to stop; Unity also lets wantsToQuit
        /// cancel the quit, which this stub lacks.
        /// </summary>
        public static void Quit() { if (quitting != null) quitting(); PlayerLoop.RequestQuit(); }

        internal static void SendLog(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived != null) logMessageReceived(condition, stackTrace, type);
            if (logMessageReceivedThreaded != null) logMessageReceivedThreaded(condition, stackTrace, type);
        }

        internal static void ResetAll()
        {
            platform = RuntimePlatform.LinuxPlayer;
            isEditor = false;
            systemLanguage = SystemLanguage.English;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            targetFrameRate = -1;
        }
    }
}
