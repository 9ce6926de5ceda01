// Stand-in for the engine's ParticleSystem (UnityEngine): module values, no particles.
namespace UnityEngine
{
    /// <summary>
    /// Nothing is emitted or simulated here, unlike Unity's ParticleSystem.
    /// </summary>
    public sealed class ParticleSystem : Component
    {
        internal sealed class Data
        {
            public Vector3 scale = Vector3.one;
        }

        public struct ShapeModule
        {
            internal Data d;
            public Vector3 scale { get { return d.scale; } set { d.scale = value; } }
        }

        readonly Data m_Data = new Data();
        public ShapeModule shape { get { return new ShapeModule { d = m_Data }; } }
    }
}
