/*
 * Fans profiling samples out to every IProfiler implementation found by reflection. The static
 * constructor builds one instance of each subtype, once, on first use of the class. Each Begin or
 * End call is forwarded to all of them in list order, and with no implementations the calls do
 * nothing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LauncherManager;
using LauncherManager.Helpers;
using LLog = LauncherManager.LLog;

namespace CoreFoundation {
    [Pair( "Lua", "Profiler" )]
    public static class Profiler {

        static List<IProfiler> profilers;

        static Profiler() {
            profilers = new List<IProfiler>();
            var subTypes = ReflectHelper.GetAllSubTypes( typeof( IProfiler ) );
            for ( int i = 0; i < subTypes.Length; ++i ) {
                var type = subTypes[i];
                var profiler = (IProfiler)type.Create();
                profilers.Add( profiler );
            }
        }

        /// <summary>
        /// Each Begin must be paired with an EndSample, as App.Update does around each step.
        /// </summary>
        public static void BeginSample( string name ) {
            for ( int i = 0; i < profilers.Count; ++i ) {
                profilers[i].BeginSample( name );
            }
        }
        public static void BeginSampleObject( string name,UnityEngine.Object targetObject ) {
            for ( int i = 0; i < profilers.Count; ++i ) {
                profilers[i].BeginSample( name,targetObject );
            }
        }

        public static void EndSample() {
            for ( int i = 0; i < profilers.Count; ++i ) {
                profilers[i].EndSample();
            }
        }
    }
}
