// Stand-in for the engine's small modules (UnityEngine.Profiling, .AI, .Video, .EventSystems, .UI): registered for scripts; memory figures
// from the runtime; the profiler keeps the names of the samples still open (openSamples, innermost last) for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static readonly List<string> openSamples = new List<string>();

        public static void BeginSample(string name) { openSamples.Add(name); }
        public static void BeginSample(string name, Object targetObject) { openSamples.Add(name); }
        public static void EndSample() { if (openSamples.Count > 0) openSamples.RemoveAt(openSamples.Count - 1); }
        public static long GetTotalAllocatedMemoryLong() { return GC.GetTotalMemory(false); }
        public static long GetTotalReservedMemoryLong() { return GC.GetGCMemoryInfo().HeapSizeBytes; }
    }
}

namespace UnityEngine.AI
{
    public sealed class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : EventSystems.UIBehaviour { }
    public abstract class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic { }
}
