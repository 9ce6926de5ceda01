// Stand-in for the Umeng analytics SDK (Umeng.Analytics): sends nothing, records what it is sent.
using System.Collections.Generic;

namespace Umeng
{
    public static class Analytics
    {
        public static string AppKey { get; private set; }
        public static string ChannelId { get; private set; }
        public static bool LogEnabled { get; private set; }
        public static readonly List<KeyValuePair<string, Dictionary<string, string>>> Events = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            AppKey = appKey;
            ChannelId = channelId;
        }

        public static void SetLogEnabled(bool value)
        {
            LogEnabled = value;
        }

        /// <summary>
        /// Only records a copy of the attributes in Events; the real SDK reports the event.
        /// </summary>
        public static void Event(string eventId, Dictionary<string, string> attributes)
        {
            Events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventId, new Dictionary<string, string>(attributes)));
        }

        public static void Reset()
        {
            AppKey = null;
            ChannelId = null;
            LogEnabled = false;
            Events.Clear();
        }
    }
}
