 /*
  * Timeline mixer that calls each script clip's Lua function once, the first time root timeline
  * time reaches that clip's start. The call passes actionSelf, actionName, the input index and
  * both argument strings. Flags are cleared on destroy, so a rebuilt graph fires again.
  */
 using UnityEngine;
 using UnityEngine.Timeline;
 using UnityEngine.Playables;

 namespace CoreFoundation
 {
     public class ScriptMixerBehaviour : PlayableBehaviour
     {
         bool[] lastSate = null;

         public int trackIndex;
        
         public override void ProcessFrame(Playable playable, FrameData info, object playerData)
         {
            int inputCount = playable.GetInputCount ();
            if(lastSate == null)
            {
                lastSate = new bool[inputCount];
            }

            double time = playable.GetGraph().GetRootPlayable(0).GetTime();        
            
            for(int i = 0; i < inputCount; i++)
            {

                var input = (ScriptPlayable<ScriptBehaviour>)playable.GetInput(i);
                var behaviour = input.GetBehaviour ();

               

                // Once set, a flag stays set, so seeking back does not fire again. Starting at 5s
                // fires clips at 1s and 3s in the same frame, in input order.
                if(!lastSate[i] && time >= behaviour.start)
                {   
                    lastSate[i] = true;
                    if(behaviour.fun != null)
                    {
                        // The index passed is the input's position in the mixer, not trackIndex. A
                        // clip with no fun still counts as fired.
                        behaviour.fun.Call(behaviour.actionSelf, behaviour.actionName, i, behaviour.actionArgs, behaviour.actionArgs2);
                    }
                }
            }
         }
         public override void OnPlayableDestroy(Playable playable)
         {
            lastSate = null;
         }
     }
 }
