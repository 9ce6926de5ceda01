 /*
  * Timeline clip asset that builds a ScriptBehaviour from its action fields and start time. It
  * then applies any overrides queued through SetValue to the new behaviour by member path and
  * empties the queue. The clip reports no extra caps, so no blending.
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
     public class ScriptClip : PlayableAsset, ITimelineClipAsset
     {
         public string actionName = "";
         public string actionArgs = "";
         public string actionArgs2 = "";
         [HideInInspector] public double start;

         /// <summary>
         /// Overrides by path, made on first SetValue. They apply to the next CreatePlayable only
         /// and are then cleared. Null keys are skipped.
         /// </summary>
         private Dictionary<string, object> values;

         public ClipCaps clipCaps
         {
             get { return ClipCaps.None; }
         }

         public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
         {
             var behaviour = new ScriptBehaviour();
             behaviour.actionName = actionName;
             behaviour.actionArgs = actionArgs;
             behaviour.actionArgs2 = actionArgs2;
             behaviour.start = start;
             var playable = ScriptPlayable<ScriptBehaviour>.Create(graph, behaviour);
             // Overrides are written to the behaviour the playable holds, which the mixer later
             // reads through GetInput.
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
             // Setting the same key again replaces the earlier value.
             values[key] = value;
         }
     }
 }
