/*
 * Static debug switch, off by default, that TimeProfiler checks before recording or logging any
 * timing.
 */
using UnityEngine;

using LauncherManager;
using LLog = LauncherManager.LLog;

namespace CoreFoundation {
    [Pair( "Lua", "ELVANORDebug" )]
    public static class ELVANORDebug {
        public static bool LYBDEBUG { get; set;} = false;
    }
}
