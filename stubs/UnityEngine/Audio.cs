// Stand-in for the engine's AudioSource and AudioClip (UnityEngine): play state and time follow the scaled frame clock; no sound.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        int m_Samples, m_Frequency = 44100;

        public float length { get { return m_Frequency > 0 ? (float)m_Samples / m_Frequency : 0f; } }

        /// <summary>
        /// The channels and stream arguments are ignored and no sample data is kept; Unity's clip
        /// keeps its channel count and can stream through the PCM callbacks.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            var c = new AudioClip { m_Samples = lengthSamples, m_Frequency = frequency };
            c.name = name;
            return c;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        float m_Time, m_Clock;
        bool m_Playing, m_Paused;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        /// <summary>
        /// Volume is stored unclamped here, while Unity clamps it to 0..1.
        /// </summary>
        public float volume { get; set; } = 1f;

        // A clip that is not looped stops at its end.
        public float time
        {
            get { Advance(); return m_Time; }
            set { Advance(); m_Time = clip != null ? Mathf.Clamp(value, 0f, clip.length) : 0f; }
        }
        public bool isPlaying { get { Advance(); return m_Playing && !m_Paused; } }

        void Advance()
        {
            if (!m_Playing || m_Paused) return;
            float now = Time.time;
            m_Time += now - m_Clock;
            m_Clock = now;
            float len = clip != null ? clip.length : 0f;
            if (m_Time < len) return;
            if (loop && len > 0f) m_Time %= len;
            else { m_Time = 0f; m_Playing = false; }
        }

        public void Play() { if (clip == null) return; m_Playing = true; m_Paused = false; m_Time = 0f; m_Clock = Time.time; }
        public void Stop() { m_Playing = false; m_Paused = false; m_Time = 0f; }
        public void Pause() { Advance(); if (m_Playing) m_Paused = true; }
        public void UnPause() { if (m_Paused) { m_Paused = false; m_Clock = Time.time; } }
    }
}
