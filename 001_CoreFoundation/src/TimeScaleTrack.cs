 /*
  * Timeline track for TimeScaleClips. It makes the mixer and writes each clip's timeline start
  * onto its asset, which CreatePlayable copies into the behaviour for comparison with root time.
  */
 using UnityEngine;
 using UnityEngine.Timeline;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     [TrackClipType(typeof(TimeScaleClip))]
     [TrackColor(0.1960785f, 0.5509804f, 0.6039216f)]
     public class TimeScaleTrack : TrackAsset
     {
         public int trackIndex = 0;
         public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
         {
             var mixer = ScriptPlayable<TimeScaleMixerBehaviour>.Create(graph, inputCount);

            foreach (var clip in GetClips ())
            {
                var asset = clip.asset as TimeScaleClip;
                if (asset)
                {
                    asset.start = clip.start;
                }
            }


            return mixer;
         }
       
     }
 }
