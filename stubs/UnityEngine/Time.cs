// Stand-in for the engine's Time (UnityEngine): advanced by a fixed step per frame by the PlayerLoop stand-in.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public const float FrameStep = 1f / 60f;
        static float s_Time, s_UnscaledTime, s_DeltaTime, s_UnscaledDeltaTime, s_FixedTime, s_TimeScale = 1f;
        static int s_FrameCount;
        static bool s_InFixed;
        internal static float s_NextFixed;

        public static float time { get { return s_InFixed ? s_FixedTime : s_Time; } }
        public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : s_DeltaTime; } }
        public static float unscaledTime { get { return s_UnscaledTime; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Here this is only the sum of the frame steps, unlike Unity, where it is the real time
        /// since startup.
        /// </summary>
        public static float realtimeSinceStartup { get { return s_UnscaledTime; } }
        public static int frameCount { get { return s_FrameCount; } }
        public static float timeScale
        {
            get { return s_TimeScale; }
            set
            {
                if (value < 0f || value > 100f) { Debug.LogError("Time.timeScale is out of range. The value must be between 0.0 and 100."); return; }
                s_TimeScale = value;
            }
        }

        internal static void BeginFrame()
        {
            s_FrameCount++;
            // Every frame counts exactly FrameStep here, unlike Unity, which measures the real
            // frame time.
            s_UnscaledDeltaTime = FrameStep;
            s_UnscaledTime += FrameStep;
            s_DeltaTime = FrameStep * s_TimeScale;
            s_Time += s_DeltaTime;
        }
        internal static void BeginFixed() { s_InFixed = true; s_FixedTime = s_NextFixed; s_NextFixed += fixedDeltaTime; }
        internal static void EndFixed() { s_InFixed = false; }

        internal static void Reset()
        {
            s_Time = s_UnscaledTime = s_DeltaTime = s_UnscaledDeltaTime = s_FixedTime = s_NextFixed = 0f;
            s_TimeScale = 1f;
            s_FrameCount = 0;
            s_InFixed = false;
            fixedDeltaTime = 0.02f;
        }
    }
}
