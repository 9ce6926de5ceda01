/*
 * Offers nine named haptic triggers that all lead to the same single device vibration on mobile
 * platforms. On other platforms they only record their name. _debugString holds the last trigger
 * name and _platformString holds the platform read in Awake.
 */
using UnityEngine;

namespace GameWorld.GameController
{
    /// <summary>
    /// 震动反馈：九种触发方式都交给设备的震动（Handheld），只在手机上有效；_debugString 记下最后一次触发
    /// </summary>
    [AddComponentMenu("NiceVibrationscontroller")]
    public class NiceVibrationscontroller : MonoBehaviour
    {
        public static string _CURRENTVERSION = "1.0";

        public string _debugString = "";
        public string _platformString = "";

        void Awake()
        {
            _platformString = Application.platform.ToString();
        }

        /// <summary>
        /// The name is recorded before the platform check, so _debugString also updates in the
        /// editor and on desktop.
        /// </summary>
        private void trigger(string type)
        {
            _debugString = type;
            if (Application.isMobilePlatform)
            {
                Handheld.Vibrate();
            }
        }

        public void TriggerDefault() { trigger("Default"); }
        public void TriggerVibrate() { trigger("Vibrate"); }
        public void TriggerSelection() { trigger("Selection"); }
        public void TriggerSuccess() { trigger("Success"); }
        public void TriggerWarning() { trigger("Warning"); }
        public void TriggerFailure() { trigger("Failure"); }
        public void TriggerLightImpact() { trigger("LightImpact"); }
        public void TriggerMediumImpact() { trigger("MediumImpact"); }
        public void TriggerHeavyImpact() { trigger("HeavyImpact"); }
    }
}
