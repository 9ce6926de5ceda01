// Stand-in for the Spine runtime's engine components (Spine.Unity): SkeletonRenderer/SkeletonAnimation hold values, draw nothing.
using UnityEngine;

namespace Spine.Unity
{
    public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);
    public delegate void MeshGeneratorDelegate(MeshGeneratorBuffers buffers);

    public interface ISkeletonAnimation
    {
    }

    public class SkeletonRendererInstruction
    {
    }

    public class MeshGeneratorBuffers
    {
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public delegate void InstructionDelegate(SkeletonRendererInstruction instruction);
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);
    }

    /// <summary>
    /// Has no members, unlike Spine's, which has AnimationState and timeScale.
    /// </summary>
    public class SkeletonAnimation : SkeletonRenderer, ISkeletonAnimation
    {
    }
}
