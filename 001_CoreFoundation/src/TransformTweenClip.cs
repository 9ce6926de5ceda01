 /*
  * Clip asset for a transform tween. It resolves the exposed start and end Transforms through the
  * graph's resolver and copies position and rotation toggles, offset, look-at, reset flag and
  * curve into a new TransformTweenBehaviour. It then applies overrides queued by SetValue and
  * empties the queue. Unlike the other clips it reports Blending caps.
  */
 using System;
 using LauncherManager.Helpers;
 using UnityEngine;
 using UnityEngine.Playables;
 using UnityEngine.Timeline;
 using System.Collections.Generic;

 namespace CoreFoundation
 {
     [Serializable]
     public class TransformTweenClip : PlayableAsset, ITimelineClipAsset
     {
         
         public bool tweenPosition = true;
         public bool tweenRotation = true;
         public ExposedReference<Transform> startLocation;
         public ExposedReference<Transform> endLocation;
         /// <summary>
         /// A two-component offset, unlike the three-component one used by position tweens.
         /// </summary>
         public Vector2 endOff;
         public bool LookAt;
         public bool endReset;
         public AnimationCurve currentCurve;

         private Dictionary<string, object> values;
         public ClipCaps clipCaps
         {
             get { return ClipCaps.Blending; }
         }

         public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
         {
             var behaviour = new TransformTweenBehaviour();
            // References resolve against the graph building this playable, so one asset can point
            // at different scene objects in each graph.
            behaviour.startLocation = startLocation.Resolve(graph.GetResolver());
            behaviour.endLocation = endLocation.Resolve(graph.GetResolver());
            behaviour.endOff = endOff;
            behaviour.LookAt = LookAt;
            behaviour.endReset = endReset;
            behaviour.tweenPosition = tweenPosition;
            behaviour.tweenRotation = tweenRotation;
            behaviour.currentCurve = currentCurve;

             var playable = ScriptPlayable<TransformTweenBehaviour>.Create(graph, behaviour);

             var copy = playable.GetBehaviour();
             if(values !=null)
             {
                 foreach (var kv in values)
                 {
                     // Entries with a null value are skipped, so a queued null cannot clear a
                     // field. It is still removed by Clear.
                     if (kv.Value != null)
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
             // A repeated key keeps only the latest value until the next CreatePlayable.
             values[key] = value;
         }
     }
 }
