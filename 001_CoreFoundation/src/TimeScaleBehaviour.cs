 /*
  * Settings for one time-scale clip: a target multiplier, a restore flag, an easing curve and the
  * timeline start.
  */
 using System;
 using UnityEngine;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     [Serializable]
     public class TimeScaleBehaviour : PlayableBehaviour
     {
         public double start;
         public float value = 1;
         public bool reset = true;
         public AnimationCurve currentCurve;
     }
 }
