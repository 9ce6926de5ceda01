/*
 * Starts Umeng analytics when the component starts, using a configured app key and a fixed channel
 * id. SDK logging is enabled only in debug builds. The component then sends named events, each
 * carrying a single "val" attribute of "1".
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameWorld.GameController
{
    [AddComponentMenu("Umengcontroller")]
    public class Umengcontroller : MonoBehaviour {
        // Use this for initialization
        void Start()
        {
            Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "taptap");
            Umeng.Analytics.SetLogEnabled(Debug.isDebugBuild);
        }

        /// <summary>
        /// Builds a new one-entry attribute dictionary for each call and sends it with the event
        /// name.
        /// </summary>
        public void Event(string eventStr)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d.Add("val", "1");
            Umeng.Analytics.Event(eventStr, d);
        }

        public void Event(string eventStr, string eventSub)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d.Add("val", "1");
            Umeng.Analytics.Event(eventStr, d);
        }
    }
}
