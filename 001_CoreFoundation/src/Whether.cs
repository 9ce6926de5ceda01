 /*
  * Combines reports of success and failure into one boolean, according to a mode. Override: each
  * report replaces Value. And: Failed sets false and Succeed keeps it, so Value ends true only if
  * it began true and nothing failed. Or: Succeed sets true and Failed keeps it. For example, And
  * starting true, then Succeed, Failed, Succeed ends false.
  */
 namespace CoreFoundation
 {
     public class Whether
     {
         public enum Mode
         {
             And,
             Or,
             Override,
         }

         public bool Value { get; private set; }

         private Mode mode = Mode.Override;

         /// <summary>
         /// With no mode given, the last report decides Value.
         /// </summary>
         public Whether(bool val)
         {
             mode = Mode.Override;
             Value = val;
         }

         public Whether(Mode mode, bool val)
         {
             this.mode = mode;
             Value = val;
         }

         public void Failed()
         {
             var val = false;
             switch (mode)
             {
                 case Mode.And:
                     Value = Value && val;
                     break;
                 case Mode.Or:
                     Value = Value;
                     break;
                 default:
                     Value = false;
                     break;
             }
         }

         public void Succeed()
         {
             var val = true;
             switch (mode)
             {
                 case Mode.And:
                     Value = Value;
                     break;
                 case Mode.Or:
                     Value = Value || val;
                     break;
                 default:
                     Value = true;
                     break;
             }
         }
     }
 }
