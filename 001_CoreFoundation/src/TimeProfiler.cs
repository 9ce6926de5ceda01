/*
 * Measures named spans between Begin and End and logs each duration when it ends, doing nothing
 * unless the debug switch is on. Open spans live in a dictionary keyed by name, so a name can be
 * open only once at a time.
 */
using LauncherManager.LLog;
using LauncherManager.Helpers;
using System.Collections.Generic;

namespace CoreFoundation {
    /// <summary>
    /// Debug timing that is recorded and logged only while ELVANORDebug.LYBDEBUG is true.
    /// </summary>
    public static class TimeProfiler {
        static Dictionary<string,RunTimeData> data = new Dictionary<string, RunTimeData>();
        public static void Begin( string name ) {
            if ( !ELVANORDebug.LYBDEBUG ) {
                return;
            }

            RunTimeData temp;
            // A second Begin for a name already open is ignored, and the first start time is kept.
            if ( data.TryGetValue( name, out temp ) ) {
                return;
            }
            temp = new RunTimeData();
            temp.Name = name;
            temp.BeginTime = CoreUtility.GetCurrentTime();
            data[name] = temp;
        }

        public static void End( string name ) {
            if ( !ELVANORDebug.LYBDEBUG ) {
                return;
            }
			RunTimeData temp;
            // End without a matching Begin is ignored.
            if ( !data.TryGetValue( name, out temp ) ) {
                return;
            }
            temp.EndTime = CoreUtility.GetCurrentTime();
            string info = "";
            // One asterisk per open span, this one included; ending B while A and B are both open
            // prints two.
            for ( int i = 0; i < data.Count; i++ ) {
                info += "*";
            }
            // Logged at error level, with the duration right-aligned in ten characters and
            // followed by the current time.
            Log.ErrorFormat( "PWTest:RunTime :{2} {0} is {1,10} : {3}", temp.Name, temp.EndTime - temp.BeginTime, info, CoreUtility.GetCurrentTime() );
            data.Remove( name );
        }
        private class RunTimeData {
            public float BeginTime { get; set; }

            public float EndTime { get; set; }

            public string Name { get; set; }
        }
    }
}
