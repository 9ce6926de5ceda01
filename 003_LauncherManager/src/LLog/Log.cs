/*
 * Routes log calls through a swappable ILogHandler, which defaults to Unity's Debug console, after
 * a shared filter in CanPrintLog. That filter checks the global enable flag, a non-null handler
 * and the configured level. Each public method fixes the level it logs at, and the Format variants
 * build their string only after the filter passes.
 */
using System;

namespace LauncherManager.LLog
{
    [Pair("Lua", "LogEx")]
    public static class Log
    {
        /// <summary>
        /// Default sink that forwards each kind of message to the matching UnityEngine.Debug
        /// method; the level argument of Info is ignored here.
        /// </summary>
        private class DefaultLogHandler : ILogHandler
        {
            void ILogHandler.Info(object message, uint logLevel)
            {
                UnityEngine.Debug.Log(message);
            }

            void ILogHandler.Error(object message)
            {
                UnityEngine.Debug.LogError(message);
            }

            void ILogHandler.Exception(Exception exception)
            {
                UnityEngine.Debug.LogException(exception);
            }

            void ILogHandler.Warning(object message)
            {
                UnityEngine.Debug.LogWarning(message);
            }
        }

        /// <summary>
        /// Highest level still printed; any negative value turns level filtering off, while the
        /// enable flag still applies.
        /// </summary>
        private static int logLevel = (int)LogType.Info;

        private static bool enable = true;
        private static ILogHandler logHandler = new DefaultLogHandler();

        public static ILogHandler LogHandler
        {
            get { return logHandler; }
            // Assigning null silences every method, because CanPrintLog rejects a missing handler
            // instead of calling it.
            set { logHandler = value; }
        }

        public static int LogLevel
        {
            get { return logLevel; }
            set { logLevel = value; }
        }

        public static bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        public static void Info(object message)
        {
            if (CanPrintLog((int)LogType.Info))
                logHandler.Info(message, (uint)LogType.Info);
        }

        public static void InfoFormat(string format, params object[] args)
        {
            if (CanPrintLog((int)LogType.Info))
                logHandler.Info(string.Format(format, args), (uint)LogType.Info);
        }

        public static void InfoWithLevel(object message, uint level)
        {
            // The caller's level is an offset above LogType.Info, so larger offsets need a higher
            // LogLevel before they print; the summed value is also passed on to the handler.
            level += (uint)LogType.Info;
            if (CanPrintLog((int)level))
                logHandler.Info(message, level);
        }

        public static void InfoWithLevelFormat(uint level, string format, params object[] args)
        {
            level += (uint)LogType.Info;
            if (CanPrintLog((int)level))
                logHandler.Info(string.Format(format, args), level);
        }

        public static void Warning(object message)
        {
            if (CanPrintLog((int)LogType.Warning))
                logHandler.Warning(message);
        }

        public static void WarningFormat(string format, params object[] args)
        {
            if (CanPrintLog((int)LogType.Warning))
                logHandler.Warning(string.Format(format, args));
        }

        public static void Error(object message)
        {
            if (CanPrintLog((int)LogType.Error))
                logHandler.Error(message);
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            if (CanPrintLog((int)LogType.Error))
                logHandler.Error(string.Format(format, args));
        }

        public static void Exception(Exception exception)
        {
            if (CanPrintLog((int)LogType.Exception))
                logHandler.Exception(exception);
        }

        private static bool CanPrintLog(int level)
        {
            if (!enable || logHandler == null)
                return false;
            else if (logLevel >= 0 && level > logLevel)
                return false;

            return true;
        }
    }
}
