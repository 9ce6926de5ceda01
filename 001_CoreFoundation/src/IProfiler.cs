/*
 * Interface for opening and closing named profiling samples, optionally tied to a Unity object.
 */
using System;
using UnityEngine;

namespace CoreFoundation
{
    /// <summary>
    /// 分析器接口
    /// </summary>
    public interface IProfiler
    {
        void BeginSample(string name);
        void BeginSample(string name, UnityEngine.Object targetObject);
        void EndSample();
    }
}
