 /*
  * Timeline track bound to a Transform that makes a PositionTweenMixerBehaviour mixer. Before
  * returning it, the track writes each PositionTweenClip's timeline start onto its asset, so start
  * checks against root time use timeline seconds.
  */
 using UnityEngine;
 using UnityEngine.Playables;
 using UnityEngine.Timeline;

 namespace CoreFoundation
 {
     [TrackClipType(typeof(PositionTweenClip))]
     [TrackBindingType(typeof(Transform))]
     [TrackColor(0.855f, 0.8623f, 0.87f)]
     public class PositionTweenTrack : TrackAsset
     {
         public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
         {
             var mixer = ScriptPlayable<PositionTweenMixerBehaviour>.Create(graph, inputCount);

             foreach (var clip in GetClips ())
             {
                 var asset = clip.asset as PositionTweenClip;
                 // Unity's object bool check skips clips that are missing or are not a
                 // PositionTweenClip.
                 if (asset)
                 {
                     asset.start = clip.start;
                 }
             }

             return mixer;
         }
     }
 }
