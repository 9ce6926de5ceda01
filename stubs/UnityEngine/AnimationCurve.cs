// Stand-in for the engine's Keyframe and AnimationCurve (UnityEngine): Hermite curves evaluated as the engine does, clamped outside the keys.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds no inWeight, outWeight or weightedMode, which Unity's Keyframe has, so every curve
    /// here is evaluated unweighted.
    /// </summary>
    [Serializable]
    public struct Keyframe
    {
        float m_Time;
        float m_Value;
        float m_InTangent;
        float m_OutTangent;

        public Keyframe(float time, float value) { m_Time = time; m_Value = value; m_InTangent = 0f; m_OutTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { m_Time = time; m_Value = value; m_InTangent = inTangent; m_OutTangent = outTangent; }

        public float time { get { return m_Time; } set { m_Time = value; } }
        public float value { get { return m_Value; } set { m_Value = value; } }
        public float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
        public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
    }

    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] m_Curve = new Keyframe[0];

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_Curve.Clone(); }
            set { var list = new List<Keyframe>(value ?? new Keyframe[0]); list.Sort((a, b) => a.time.CompareTo(b.time)); m_Curve = list.ToArray(); }
        }
        public int length { get { return m_Curve.Length; } }

        // Keys stay sorted by time; a key at a time already taken is refused with -1.
        public int AddKey(Keyframe key)
        {
            var list = new List<Keyframe>(m_Curve);
            int i = 0;
            while (i < list.Count && list[i].time < key.time) i++;
            if (i < list.Count && list[i].time == key.time) return -1;
            list.Insert(i, key);
            m_Curve = list.ToArray();
            return i;
        }

        /// <summary>
        /// Always clamps before the first and after the last key, as Unity's default wrap mode
        /// does; this stub has no preWrapMode or postWrapMode to change that.
        /// </summary>
        public float Evaluate(float time)
        {
            int n = m_Curve.Length;
            if (n == 0) return 0f;
            if (time <= m_Curve[0].time) return m_Curve[0].value;
            if (time >= m_Curve[n - 1].time) return m_Curve[n - 1].value;
            int i = 0;
            while (i < n - 2 && time >= m_Curve[i + 1].time) i++;
            Keyframe k0 = m_Curve[i], k1 = m_Curve[i + 1];
            float dt = k1.time - k0.time;
            if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent)) return k0.value;
            float t = (time - k0.time) / dt, t2 = t * t, t3 = t2 * t;
            float m0 = k0.outTangent * dt, m1 = k1.inTangent * dt;
            return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * m0 + (t3 - t2) * m1 + (-2f * t3 + 3f * t2) * k1.value;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd) return new AnimationCurve(new Keyframe(timeStart, valueStart));
            float s = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, s), new Keyframe(timeEnd, valueEnd, s, 0f));
        }
    }
}
