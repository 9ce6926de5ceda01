/*
 * Log severities, numbered from Exception (0) up to Info (3).
 */
using System;

namespace LauncherManager
{
    public enum LogType
    {
        Exception,
        Error,
        Warning,
        Info
    }
}
