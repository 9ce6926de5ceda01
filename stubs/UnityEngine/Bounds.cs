// Stand-in for the engine's Bounds (UnityEngine): the project names the type only.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Bounds
    {
    }
}
