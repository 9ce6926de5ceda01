 /*
  * Timeline track bound to a Transform that holds TransformTweenClips and makes a
  * TransformTweenMixerBehaviour mixer. It does not write clip start times onto assets.
  */
 using UnityEngine;
 using UnityEngine.Playables;
 using UnityEngine.Timeline;

 namespace CoreFoundation
 {
     [TrackClipType(typeof(TransformTweenClip))]
     [TrackBindingType(typeof(Transform))]
     [TrackColor(0.855f, 0.8623f, 0.87f)]
     public class TransformTweenTrack : TrackAsset
     {
         public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
         {
             return ScriptPlayable<TransformTweenMixerBehaviour>.Create(graph, inputCount);
         }
     }
 }
