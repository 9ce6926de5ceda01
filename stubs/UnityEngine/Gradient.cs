// Stand-in for the engine's Gradient, its keys and GradientMode (UnityEngine): colour ramps evaluated by blend mode.
using System;

namespace UnityEngine
{
    public enum GradientMode { Blend = 0, Fixed = 1 }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    [Serializable]
    public class Gradient
    {
        GradientColorKey[] m_ColorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        GradientAlphaKey[] m_AlphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };
        /// <summary>
        /// No member sets the mode, so evaluation here always blends between keys; Unity's Gradient
        /// has a mode property that can switch it to Fixed.
        /// </summary>
        GradientMode m_Mode = GradientMode.Blend;

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            m_ColorKeys = Sorted(colorKeys);
            m_AlphaKeys = Sorted(alphaKeys);
        }

        static GradientColorKey[] Sorted(GradientColorKey[] keys)
        {
            var k = (GradientColorKey[])(keys ?? new GradientColorKey[0]).Clone();
            Array.Sort(k, (a, b) => a.time.CompareTo(b.time));
            return k;
        }
        static GradientAlphaKey[] Sorted(GradientAlphaKey[] keys)
        {
            var k = (GradientAlphaKey[])(keys ?? new GradientAlphaKey[0]).Clone();
            Array.Sort(k, (a, b) => a.time.CompareTo(b.time));
            return k;
        }

        public Color Evaluate(float time)
        {
            time = Mathf.Clamp01(time);
            Color c = Color.white;
            int n = m_ColorKeys.Length;
            if (n > 0)
            {
                int i = 0;
                while (i < n && m_ColorKeys[i].time < time) i++;
                if (i == 0) c = m_ColorKeys[0].color;
                else if (i == n) c = m_ColorKeys[n - 1].color;
                else if (m_Mode == GradientMode.Fixed) c = m_ColorKeys[i].color;
                else
                {
                    GradientColorKey a = m_ColorKeys[i - 1], b = m_ColorKeys[i];
                    c = Color.LerpUnclamped(a.color, b.color, (time - a.time) / (b.time - a.time));
                }
            }
            float alpha = 1f;
            n = m_AlphaKeys.Length;
            if (n > 0)
            {
                int i = 0;
                while (i < n && m_AlphaKeys[i].time < time) i++;
                if (i == 0) alpha = m_AlphaKeys[0].alpha;
                else if (i == n) alpha = m_AlphaKeys[n - 1].alpha;
                else if (m_Mode == GradientMode.Fixed) alpha = m_AlphaKeys[i].alpha;
                else
                {
                    GradientAlphaKey a = m_AlphaKeys[i - 1], b = m_AlphaKeys[i];
                    alpha = Mathf.LerpUnclamped(a.alpha, b.alpha, (time - a.time) / (b.time - a.time));
                }
            }
            c.a = alpha;
            return c;
        }
    }
}
