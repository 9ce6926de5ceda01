 /*
  * Data for one script clip: an action name, two argument strings, its timeline start, and the Lua
  * function and target that run when it fires.
  */
 using System;
 using UnityEngine;
 using UnityEngine.Playables;
 using LuaInterface;

 namespace CoreFoundation
 {
     [Serializable]
     public class ScriptBehaviour : PlayableBehaviour
     {
         public object actionSelf;
         public LuaFunction fun;
         public string actionName = "";
         public string actionArgs = "";
         public string actionArgs2 = "";
         public double start;
     }
 }
