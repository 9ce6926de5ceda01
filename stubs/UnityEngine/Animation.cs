// Stand-in for the engine's Animator, Animation and AnimationClip (UnityEngine): registered for scripts; no posing.
namespace UnityEngine
{
    public class Motion : Object { }
    public sealed class AnimationClip : Motion { }
    public class Animator : Behaviour { }
    public sealed class Animation : Behaviour { }
}
