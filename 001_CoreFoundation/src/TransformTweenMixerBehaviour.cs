 /*
  * Tweens the Transform bound to the track, one clip at a time. On the first frame that has a
  * binding, it records the input count and the object's world pose. Each clip starts on the first
  * frame it gets any weight: the mixer captures the current pose as that clip's fallback start
  * and, for LookAt clips, turns the object to face the end point. Only while a clip has full
  * weight does the mixer turn its time into a curve value and interpolate position and rotation.
  * When the playable is destroyed, the pose recorded on the first frame is restored if the last
  * clip to start had endReset set.
  */
 using UnityEngine;
 using UnityEngine.Timeline;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     /// <summary>
     /// Moves and turns the bound Transform from its pose when each clip starts (or the clip's
     /// startLocation) toward the clip's endLocation (+endOff), along the clip's curve.
     /// </summary>
     public class TransformTweenMixerBehaviour : PlayableBehaviour
     {
        /// <summary>
        /// Holds one flag per input, sized on the first bound frame. Flags are cleared only in
        /// OnPlayableDestroy, so a clip that gets weight again in the same play does not capture
        /// its start pose a second time.
        /// </summary>
        bool[] lastSate = null;
        /// <summary>
        /// Takes its value from the clip that started most recently, and decides whether
        /// OnPlayableDestroy restores the pose.
        /// </summary>
        bool endReset;
        Transform m_trackBinding;
        Vector3 initPosition;
        Quaternion initRotation;

        public override void ProcessFrame(Playable playable, FrameData info, object playerData)
        {
            var trackBinding = playerData as Transform;
            // Without a binding, nothing runs and lastSate stays null, so the initial pose is
            // taken on the first frame that does have a binding.
            if(trackBinding == null) return;

            int inputCount = playable.GetInputCount ();
            if(lastSate == null)
            {
                lastSate = new bool[inputCount];
                m_trackBinding = trackBinding;
                initPosition = trackBinding.position;
                initRotation = trackBinding.rotation;
            }

            for(int i = 0; i < inputCount; i++)
            {
                var input = (ScriptPlayable<TransformTweenBehaviour>)playable.GetInput(i);
                var behaviour = input.GetBehaviour ();
                float inputWeight = playable.GetInputWeight(i);

                // The track copies no clip starts, so a clip starts on its first frame with weight.
                if(!lastSate[i] && inputWeight > 0)
                {
                    endReset = behaviour.endReset;
                    lastSate[i] = true;
                    // A clip with no startLocation tweens from this captured pose, which is
                    // wherever the previous clip left the object.
                    behaviour.startingPosition = trackBinding.position;
                    behaviour.startingRotation = trackBinding.rotation;
                    if(behaviour.LookAt && behaviour.endLocation != null)
                    {
                        var dir = EndPosition(behaviour) - StartPosition(behaviour);
                        // A zero vector has no direction for LookRotation, so the turn is skipped
                        // when start and end coincide.
                        if(dir.sqrMagnitude > 0)
                        {
                            trackBinding.rotation = Quaternion.LookRotation(dir.normalized);
                        }
                    }
                }

                // Clips with partial weight during a blend do not move the object; only a fully
                // weighted clip drives it.
                if(inputWeight == 1 && behaviour.endLocation != null)
                {
                    float t;
                    // Snaps to the end when this frame reaches or passes the duration, so the
                    // final pose is hit exactly. With duration 2 (inverseDuration 0.5), time 1.5
                    // gives t 0.75, while time 1.99 with delta 0.02 gives t 1.
                    if(input.GetTime() + info.deltaTime >= input.GetDuration())
                    {
                        t = 1;
                    }
                    else
                    {
                        t = (float)(input.GetTime() * behaviour.inverseDuration);
                    }

                    // Without a curve, the tween is linear in t.
                    var curveValue = behaviour.currentCurve != null ? behaviour.currentCurve.Evaluate(t) : t;

                    if(behaviour.tweenPosition)
                    {
                        var from = StartPosition(behaviour);
                        // For example, from (0,0,0) to end (4,0,0) with curve value 0.25 gives
                        // (1,0,0).
                        trackBinding.position = from + (EndPosition(behaviour) - from) * curveValue;
                    }

                    // LookAt clips keep the facing set at clip start instead of lerping rotation.
                    if(behaviour.tweenRotation && !behaviour.LookAt)
                    {
                        var fromRot = behaviour.startLocation != null ? behaviour.startLocation.rotation : behaviour.startingRotation;
                        trackBinding.rotation = Quaternion.Lerp(fromRot, behaviour.endLocation.rotation, curveValue);
                    }
                }
            }
        }

        static Vector3 StartPosition(TransformTweenBehaviour behaviour)
        {
            return behaviour.startLocation != null ? behaviour.startLocation.position : behaviour.startingPosition;
        }

        static Vector3 EndPosition(TransformTweenBehaviour behaviour)
        {
            // endOff shifts only x and y; the end location's z is used unchanged.
            return behaviour.endLocation.position + new Vector3(behaviour.endOff.x, behaviour.endOff.y, 0);
        }

        /// <summary>
        /// Restores the world pose saved on the first frame, but only if endReset was set.
        /// </summary>
        public override void OnPlayableDestroy(Playable playable)
        {
            // Clearing the flags makes the next play record a fresh initial pose and restart every
            // clip.
            lastSate = null;
            if(m_trackBinding != null)
            {
                if(endReset)
                {
                    m_trackBinding.position = initPosition;
                    m_trackBinding.rotation = initRotation;
                }

                m_trackBinding = null;
            }
        }
     }
 }
