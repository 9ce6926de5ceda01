 /*
  * Timeline clip asset that builds a TimeScaleBehaviour from its value, reset flag, curve and
  * start. It then applies overrides queued by SetValue to the new behaviour by member path and
  * empties the queue. The clip reports no extra caps, so no blending.
  */
 using System;
 using System.Collections.Generic;
 using LauncherManager.Helpers;
 using UnityEngine;
 using UnityEngine.Playables;
 using UnityEngine.Timeline;

 namespace CoreFoundation
 {
     [Serializable]
     public class TimeScaleClip : PlayableAsset, ITimelineClipAsset
     {
         public float value = 1;
         public bool reset = true;
         public AnimationCurve currentCurve;
         [HideInInspector] public double start;

         /// <summary>
         /// Overrides by path, made on first SetValue. They apply to the next CreatePlayable only
         /// and are then cleared. Null keys are skipped, and a repeated key keeps its latest value.
         /// </summary>
         private Dictionary<string, object> values;

         public ClipCaps clipCaps
         {
             get { return ClipCaps.None; }
         }

         public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
         {
             var behaviour = new TimeScaleBehaviour();
             behaviour.start = start;
             behaviour.value = value;
             behaviour.currentCurve = currentCurve;
             behaviour.reset = reset;
             var playable = ScriptPlayable<TimeScaleBehaviour>.Create(graph, behaviour);
             // Overrides go onto the behaviour the playable holds, which the mixer reads.
             var copy = playable.GetBehaviour();
             if(values !=null)
             {
                 foreach (var kv in values)
                 {
                     if (kv.Key != null)
                         ReflectHelper.SetValueByPath(copy, kv.Key, kv.Value);
                 }
                 values.Clear();
             }
             return playable;
         }

         public void SetValue(string key, object value)
         {
             if (values == null)
                 values = new Dictionary<string, object>();
             values[key] = value;
         }
     }
 }
