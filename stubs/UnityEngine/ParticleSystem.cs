// Stand-in for the engine's ParticleSystem (UnityEngine): module values and play state, no particles.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        internal sealed class Data
        {
            public float duration = 5f;
            public bool loop = true;
            public Vector3 scale = Vector3.one;
        }

        // Modules are views: setting a module's value changes the system, as in the engine.
        public struct MainModule
        {
            internal Data d;
            public float duration { get { return d.duration; } set { d.duration = value; } }
            public bool loop { get { return d.loop; } set { d.loop = value; } }
        }

        public struct ShapeModule
        {
            internal Data d;
            public Vector3 scale { get { return d.scale; } set { d.scale = value; } }
        }

        readonly Data m_Data = new Data();
        bool m_Playing;
        float m_Start;

        public MainModule main { get { return new MainModule { d = m_Data }; } }
        public ShapeModule shape { get { return new ShapeModule { d = m_Data }; } }

        // A system that does not loop ends after its duration.
        public bool isPlaying
        {
            get
            {
                if (m_Playing && !m_Data.loop && Time.time - m_Start >= m_Data.duration) m_Playing = false;
                return m_Playing;
            }
        }
        public void Play() { if (!isPlaying) { m_Playing = true; m_Start = Time.time; } }
        public void Stop() { m_Playing = false; }
    }
}
