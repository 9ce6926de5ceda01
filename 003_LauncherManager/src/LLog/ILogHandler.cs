/*
 * Receiver for log output: info messages with a numeric level, plus warnings, errors and
 * exceptions.
 */
using System;

namespace LauncherManager.LLog
{
    public interface ILogHandler
    {
        void Info(object message, uint logLevel);
        void Warning(object message);
        void Error(object message);
        void Exception(Exception exception);
    }
}
