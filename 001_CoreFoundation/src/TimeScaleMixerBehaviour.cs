 /*
  * Timeline mixer that sets Time.timeScale from time-scale clips. Each input is in state 0 (not
  * started), 1 (running) or 2 (done). At start a clip takes the current scale as its ramp origin,
  * and input 0 also stores it as old, the base for targets and the value restored later. A running
  * clip ramps toward value times old and stops later inputs being read. OnPlayableDestroy restores
  * old if the last started clip set reset.
  */
 using UnityEngine;
 using UnityEngine.Timeline;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     public class TimeScaleMixerBehaviour : PlayableBehaviour
     {
         /// <summary>
         /// Per-input state: 0 waiting, 1 running, 2 finished.
         /// </summary>
         int[] lastSate = null;
         public int trackIndex;
         /// <summary>
         /// Set only when input 0 starts. Every target multiplies it, and it is the value restored
         /// at the end.
         /// </summary>
         float? old = null;
         float curScale;
         bool reset = true;
         public override void ProcessFrame(Playable playable, FrameData info, object playerData)
         {

           
            int inputCount = playable.GetInputCount ();
            if(lastSate == null)
            {
                lastSate = new int[inputCount];
            }

            double time = playable.GetGraph().GetRootPlayable(0).GetTime();        
            
             float? scale = null;

             for(int i = 0; i < inputCount; i++)
             {
                 var input = (ScriptPlayable<TimeScaleBehaviour>)playable.GetInput(i);
                 var behaviour = input.GetBehaviour ();

                 // Looping or seeking back before a clip starts it over, from the base scale.
                 if(lastSate[i] != 0 && time < behaviour.start)
                 {
                     lastSate[i] = 0;
                     if(i == 0)
                     {
                         // Rewinding input 0 puts back the base scale unless a later step in this
                         // frame sets a new one.
                         scale = old;
                     }
                 }

                 if(lastSate[i] == 0)
                 {
                     if(time >= behaviour.start)
                     {   
                         lastSate[i] = 1;
                         // The ramp starts from whatever scale is in force when the clip begins,
                         // which may come from an earlier clip.
                         curScale = Time.timeScale;  
                         reset = behaviour.reset;
                        if(i == 0)
                        {
                            old = curScale;
                        }
                        
                     }
                 }

                 

                 // A clip moves to 2 when the next frame would reach its end, so in this frame it
                 // writes its exact final value.
                 if(lastSate[i] == 1 && (time + info.deltaTime) >= (behaviour.start + input.GetDuration()))
                 {
                     lastSate[i] = 2;
                 }
                
                 if(lastSate[i] == 1)
                 {
                    float t = (float)((time - behaviour.start)/ input.GetDuration());
                    t = behaviour.currentCurve.Evaluate(t);

                    // Example: old 1, curScale 1, value 0.2 and a curve value of 0.5 give 1 + (0.2
                    // - 1) * 0.5 = 0.6.
                    scale = curScale + ((behaviour.value * old - curScale) * t);

                    // Later inputs are not checked this frame, so their states stay put while an
                    // earlier clip runs.
                    break;

                 }
                 else if(lastSate[i] == 2)
                 {
                    // Finished clips do not break the loop, so a later finished clip's value
                    // overrides an earlier one.
                    scale =  behaviour.value * old;
                 }

             }
            
             // If no clip gave a scale, Time.timeScale is left as it is.
             if(scale != null)
             {
                 Time.timeScale = (float)scale;
             }

            
         }
         public override void OnPlayableDestroy(Playable playable)
         {
            lastSate = null;

            // The reset flag comes from whichever clip started last.
            if(reset)
            {
                if(old != null)
                {
                    Time.timeScale = (float)old;
                }
            }
         }
     }
 }
