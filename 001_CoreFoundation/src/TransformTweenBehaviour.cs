 /*
  * Holds one clip's settings and the start pose that TransformTweenMixerBehaviour reads on every
  * frame. When the graph starts, it stores the reciprocal of the clip's duration, so the mixer can
  * turn clip time into a 0..1 fraction by multiplying instead of dividing.
  */
 using System;
 using UnityEngine;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     /// <summary>
     /// Runtime settings for one TransformTween clip; TransformTweenClip.CreatePlayable fills the fields.
     /// </summary>
     [Serializable]
     public class TransformTweenBehaviour : PlayableBehaviour
     {
         public Transform startLocation;
         public Transform endLocation;
         public Vector2 endOff;
         public bool LookAt, endReset;
         public bool tweenPosition = true;
         public bool tweenRotation = true;
         public AnimationCurve currentCurve;

         public float inverseDuration;
         public Vector3 startingPosition;
         public Quaternion startingRotation = Quaternion.identity;

         public override void OnGraphStart(Playable playable)
         {
             double duration = playable.GetDuration();
             // A zero-length clip would make the reciprocal infinite, so it throws instead. For
             // example, a 2 s clip gives inverseDuration 0.5.
             if (Mathf.Approximately((float)duration, 0))
                 throw new UnityException("A TransformTween cannot have a duration of zero.");

             inverseDuration = 1.0f / (float)duration;
         }
     }
 }
