 /*
  * Timeline track for ScriptClips. It makes the mixer, gives it this track's trackIndex, and
  * writes each clip's timeline start onto its asset, which CreatePlayable copies into the
  * behaviour.
  */
 using UnityEngine;
 using UnityEngine.Timeline;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     [TrackClipType(typeof(ScriptClip))]
     [TrackColor(0.9960785f, 0.2509804f, 0.003921569f)]
     public class ScriptTrack : TrackAsset
     {
        
         public int trackIndex = 0;
         public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
         {
             var mixer = ScriptPlayable<ScriptMixerBehaviour>.Create(graph, inputCount);
             var curBehaviour = mixer.GetBehaviour ();
             curBehaviour.trackIndex = trackIndex;

            foreach (var clip in GetClips ())
            {
                var asset = clip.asset as ScriptClip;
                // Clips whose asset is not a ScriptClip keep no start.
                if (asset)
                {
                    asset.start = clip.start;
                }
            }
            return mixer;
         }
       
     }
 }
