/*
 * Implements IProfiler by passing each call straight to Unity's profiler, so callers must pair
 * every BeginSample with one EndSample, as Unity requires.
 */
using System;
using UnityEngine;

namespace CoreFoundation
{
    /// <summary>
    /// 引擎分析器，转发到UnityEngine.Profiling.Profiler
    /// </summary>
    public class UnityProfiler : IProfiler
    {
        public void BeginSample(string name)
        {
            UnityEngine.Profiling.Profiler.BeginSample(name);
        }

        public void BeginSample(string name, UnityEngine.Object targetObject)
        {
            UnityEngine.Profiling.Profiler.BeginSample(name, targetObject);
        }

        public void EndSample()
        {
            UnityEngine.Profiling.Profiler.EndSample();
        }
    }
}
