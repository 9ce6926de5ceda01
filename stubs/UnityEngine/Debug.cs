// Stand-in for the engine's Debug (UnityEngine): log lines go to the console.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        /// <summary>
        /// Fixed at true; Unity gives false in non-development players.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        /// <summary>
        /// context is ignored; Unity's editor highlights it.
        /// </summary>
        static void Write(LogType type, object message, Object context)
        {
            string text = message == null ? "Null" : message.ToString();
            string line = type == LogType.Log ? text : type + ": " + text;
            if (type == LogType.Log || type == LogType.Warning) Console.Out.WriteLine(line); else Console.Error.WriteLine(line);
            Application.SendLog(text, type == LogType.Log ? "" : Environment.StackTrace, type);
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception, null); }
    }
}
