using UnityEngine;
using UnityEngine.Playables;

namespace Tool
{
    /// <summary>
    /// Track bindings of a director's timeline, looked up by track (output stream) name.
    /// </summary>
    public class TimeLineManager
    {
        public static Object getBind(GameObject obj, string trackName)
        {
            if (obj == null)
            {
                return null;
            }
            return getBind(obj.GetComponent<PlayableDirector>(), trackName);
        }

        public static Object getBind(PlayableDirector director, string trackName)
        {
            if (director == null || director.playableAsset == null)
            {
                return null;
            }
            foreach (var output in director.playableAsset.outputs)
            {
                if (output.streamName == trackName)
                {
                    return director.GetGenericBinding(output.sourceObject);
                }
            }
            return null;
        }

        /// <summary>
        /// Binds value to the first track named trackName. False when obj has no director or no such track.
        /// </summary>
        public static bool SetGenericBinding(GameObject obj, string trackName, Object value)
        {
            if (obj == null)
            {
                return false;
            }
            var director = obj.GetComponent<PlayableDirector>();
            if (director == null || director.playableAsset == null)
            {
                return false;
            }
            foreach (var output in director.playableAsset.outputs)
            {
                if (output.streamName == trackName)
                {
                    director.SetGenericBinding(output.sourceObject, value);
                    return true;
                }
            }
            return false;
        }
    }
}
