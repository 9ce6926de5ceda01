/*
 * Defines a Timeline clip that carries position-tween settings, and the behaviour that receives
 * them. CreatePlayable copies the clip's fields into a new PositionTweenBehaviour and then applies
 * any overrides queued through SetValue, by path. The behaviour stores the reciprocal of its
 * duration when the graph starts.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using LauncherManager.Variables;
using System;
using LauncherManager;
using LauncherManager.Helpers;
namespace CoreFoundation {
        [Serializable]
        public class PositionTweenBehaviour : PlayableBehaviour {
            public Vector3 endLocation;
            public bool LookAt, endReset;

            public Vector3 starPos;
            public Vector3 endOff = new Vector3(0, 0, 0);
            public bool offXYAdd = true;
            public float inverseDuration;
            public NEnum space = new NEnum(Space.Self);
            public AnimationCurve currentCurve;
            public bool endOffV = false;
            public double start;

            public override void OnGraphStart( Playable playable ) {
                double duration = playable.GetDuration();
                if ( Mathf.Approximately( (float)duration, 0 ) )
                    throw new UnityException( "A TransformTween cannot have a duration of zero." );

                // A 2 second clip gives 0.5; a zero duration throws above rather than dividing by
                // zero.
                inverseDuration = 1.0f / (float)duration;
            }
        }


    


    [Serializable]
    public class PositionTweenClip : PlayableAsset, ITimelineClipAsset {
        public Vector3 endLocation;
        public bool LookAt, endReset;
        public NEnum space = new NEnum(Space.Self);
        public Vector3 endOff = new Vector3(0, 0, 0);
        public AnimationCurve currentCurve;
        public bool offXYAdd = true;
        [HideInInspector]public double start;

        Dictionary<string, object> values;
        public ClipCaps clipCaps {
            get {
                return ClipCaps.Blending;
            }
        }

        public override Playable CreatePlayable( PlayableGraph graph, GameObject owner ) {
            var behaviour = new PositionTweenBehaviour();
            behaviour.space = space;
            behaviour.endLocation = endLocation;
            behaviour.LookAt = LookAt;
            behaviour.offXYAdd = offXYAdd;
            behaviour.endReset = endReset;
            behaviour.endOff = endOff;
            behaviour.currentCurve = currentCurve;
            behaviour.start = start;
            var playable = ScriptPlayable<PositionTweenBehaviour>.Create( graph, behaviour );
            // Overrides are written to the behaviour fetched back from the playable after the
            // copied fields, so they take precedence over the inspector values.
            var self = playable.GetBehaviour();
            if ( values != null ) {
                foreach ( var item in values ) {
                    // Null values are skipped, so SetValue with null cannot clear a field.
                    if ( item.Value != null ) {
                        ReflectHelper.SetValueByPath( self, item.Key, item.Value, true );
                    }
                }
                // Cleared after use, so queued overrides affect only the next playable created.
                values.Clear();
            }
            return playable;
        }

        /// <summary>
        /// Queues a value by path for the next CreatePlayable; a repeated key keeps the latest
        /// value.
        /// </summary>
        public void SetValue( string key, object value ) {
            if ( values == null ) {
                values = new Dictionary<string, object>();
            }
            values[key] = value;
        }
    }
}
