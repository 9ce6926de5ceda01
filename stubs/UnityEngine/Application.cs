// Stand-in for the engine's Application (UnityEngine): paths set by the host (default under the working folder), a desktop player.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, PS3 = 9, XBOX360 = 10,
        Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19,
        WSAPlayerARM = 20, PS4 = 25, XboxOne = 27, tvOS = 31, Switch = 32
    }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8,
        Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17,
        Hungarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25,
        Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33,
        Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40,
        ChineseTraditional = 41, Unknown = 42
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string s_DataPath, s_StreamingAssetsPath, s_PersistentDataPath, s_TemporaryCachePath;

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event LowMemoryCallback lowMemory;
        public static event Action quitting;

        static string Norm(string p) { return p == null ? null : Path.GetFullPath(p).Replace('\\', '/').TrimEnd('/'); }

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

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isEditor { get; set; }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isFocused { get { return true; } }
        public static bool runInBackground { get; set; }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get { return "2018.4.0f1"; } }
        public static string identifier { get; set; } = "com.player.game";
        public static string productName { get; set; } = "Game";
        public static string companyName { get; set; } = "Company";

        public static void Quit() { if (quitting != null) quitting(); PlayerLoop.RequestQuit(); }
        public static void Quit(int exitCode) { Quit(); }
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod) { return false; }

        internal static void SendLog(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived != null) logMessageReceived(condition, stackTrace, type);
            if (logMessageReceivedThreaded != null) logMessageReceivedThreaded(condition, stackTrace, type);
        }
        internal static void SendLowMemory() { if (lowMemory != null) lowMemory(); }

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
