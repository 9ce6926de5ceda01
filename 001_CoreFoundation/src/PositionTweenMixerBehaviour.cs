 /*
  * Timeline mixer that moves the bound Transform toward each clip's target. On the first frame
  * that has a binding it stores the transform's world pose and makes one started flag per input.
  * When root time first reaches a clip's start, it records that clip's start position and may turn
  * the transform toward the target. While a clip has full weight and a curve, it places the
  * transform at start plus offset times curve value. OnPlayableDestroy puts the stored pose back
  * if the last started clip asked for endReset.
  */
 using UnityEngine;
 using UnityEngine.Timeline;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     public class PositionTweenMixerBehaviour : PlayableBehaviour
     {
        /// <summary>
        /// One flag per input, set once that clip's start has passed. Only OnPlayableDestroy clears
        /// the flags, so seeking back never records a clip's start again.
        /// </summary>
        bool[] lastSate = null;
        /// <summary>
        /// Comes from the clip that started most recently and decides whether OnPlayableDestroy
        /// restores the pose.
        /// </summary>
        bool endReset;
        Transform m_trackBinding;
        Vector3 initPosition;
        Quaternion initRotation;
        /// <summary>
        /// Reused each frame to hold the clip offset after its x sign is applied.
        /// </summary>
        Vector3 endOff = Vector3.zero;
        public override void ProcessFrame(Playable playable, FrameData info, object playerData)
        {
            var trackBinding = playerData as Transform;
            // With no binding nothing is set up, so the start pose is taken on the first bound
            // frame.
            if(trackBinding == null) return;

            int inputCount = playable.GetInputCount ();
            if(lastSate == null)
            {
                lastSate = new bool[inputCount];
                m_trackBinding = trackBinding;
                initPosition = trackBinding.position;
                initRotation = trackBinding.rotation;
            }
            
            // Root playable time is timeline time, which is the same scale as behaviour.start.
            double time = playable.GetGraph().GetRootPlayable(0).GetTime();    
            for(int i = 0; i < inputCount; i++)
            {
                var input = (ScriptPlayable<PositionTweenBehaviour>)playable.GetInput(i);
                var behaviour = input.GetBehaviour ();
                float inputWeight = playable.GetInputWeight(i);    

                if(!lastSate[i] && time >= behaviour.start)
                {   
                    endReset = behaviour.endReset;
                    lastSate[i] = true;
                    // The start position is read in the clip's own space, so later writes add to a
                    // local or world value to match.
                    behaviour.starPos = (Space)behaviour.space.Value == Space.Self ? trackBinding.localPosition : trackBinding.position;
                    if(behaviour.LookAt)
                    {   
                        // With offXYAdd, offset plus endLocation is used as a direction on its
                        // own. Otherwise starPos is subtracted so the transform faces from its
                        // start toward the target. For example, endOff.x 2 with endOffV false
                        // gives x -2.
                        if(behaviour.offXYAdd)
                        {    
                            trackBinding.rotation = Quaternion.LookRotation((new Vector3(behaviour.endOff.x * (behaviour.endOffV ? 1 : -1), behaviour.endOff.y, behaviour.endOff.z) + behaviour.endLocation).normalized);
                        }
                        else
                        {
                            trackBinding.rotation = Quaternion.LookRotation((new Vector3(behaviour.endOff.x * (behaviour.endOffV ? 1 : -1), behaviour.endOff.y, behaviour.endOff.z) + behaviour.endLocation - behaviour.starPos).normalized);
                        }
                        
                    }
                }

                // The mixer moves the transform only at full weight, so it leaves the transform
                // alone while clips blend.
                if(inputWeight == 1 && behaviour.currentCurve != null)
                {
                    float t;
                    // If the next frame would pass the end, t snaps to 1 so the last frame lands
                    // on the curve's end. For example, with duration 1, time 0.98 and delta 0.033,
                    // t becomes 1.
                    if(input.GetTime() + info.deltaTime >= input.GetDuration())
                    {
                        t = 1;
                    }
                    else
                    {
                        t = (float)(input.GetTime()/input.GetDuration());
                    }

                    var curveValue = behaviour.currentCurve.Evaluate(t);

                    endOff.x = behaviour.endOff.x * (behaviour.endOffV ? 1 : -1);
                    endOff.y = behaviour.endOff.y;
                    endOff.z = behaviour.endOff.z;
                    // Example: endLocation (10,0,0) and endOff (1,2,0) with endOffV false give d
                    // (9,2,0). Without offXYAdd and with starPos (4,0,0), d becomes (5,2,0), so a
                    // curve value of 0.5 places the transform at (6.5,1,0).
                    var d = endOff + behaviour.endLocation;
                    
                    if(!behaviour.offXYAdd)
                    {   
                        d -= behaviour.starPos;
                    }
                    
                    if((Space)behaviour.space.Value == Space.Self)
                    {        
                        trackBinding.localPosition = behaviour.starPos + (d * curveValue);
                    }
                    else
                    {
                        trackBinding.position = behaviour.starPos + (d * curveValue);
                    }

                }
            }
        }

        /// <summary>
        /// Clearing lastSate makes the next ProcessFrame take a fresh start pose. The pose is
        /// restored in world space even when clips moved it in local space.
        /// </summary>
        public override void OnPlayableDestroy(Playable playable)
        {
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
