// Stand-in for the engine's Handheld and the Android JNI bridge (UnityEngine): a desktop player has no phone or Java VM;
// Handheld records its calls, Java calls do nothing and return defaults.
namespace UnityEngine
{
    public enum FullScreenMovieControlMode { Full = 0 }
    public enum FullScreenMovieScalingMode { AspectFit = 1 }

    public class Handheld
    {
        public static int vibrateCount { get; private set; }
        public static bool activityIndicatorShown { get; private set; }

        /// <summary>
        /// Only counts the call, where Unity vibrates a phone that supports it.
        /// </summary>
        public static void Vibrate() { vibrateCount++; }
        public static bool PlayFullScreenMovie(string path) { return PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit); }
        public static bool PlayFullScreenMovie(string path, Color bgColor) { return PlayFullScreenMovie(path, bgColor, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.AspectFit); }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return PlayFullScreenMovie(path, bgColor, controlMode, FullScreenMovieScalingMode.AspectFit); }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { return false; }
        public static int GetActivityIndicatorStyle() { return -1; }
        public static void StartActivityIndicator() { activityIndicatorShown = true; }
        public static void StopActivityIndicator() { activityIndicatorShown = false; }
        public static void ClearShaderCache() { }
        public static void Reset() { vibrateCount = 0; activityIndicatorShown = false; }
    }

    public class AndroidJavaObject
    {
        protected AndroidJavaObject() { }
        public void Call(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T GetStatic<T>(string fieldName) { return default(T); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
