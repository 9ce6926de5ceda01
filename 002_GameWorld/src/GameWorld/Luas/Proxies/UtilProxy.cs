/*
 * Gives Lua a set of helpers. They read clock values, list Timeline outputs, tracks and clips,
 * bind exposed references, call a method on a component by name and normalize a GameObject. They
 * also run Lua or Mono garbage collection, at most once per frame for each kind, and read and
 * write PlayerPrefs, with bools stored as 0 or 1. The Timeline helpers return shared static lists
 * that are cleared on each call instead of allocated anew.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Reflection;

using LuaInterface;
using CoreFoundation.Managers;
using CoreFoundation.Helpers;
using LauncherManager;
using LauncherManager.Helpers;
using UnityEngine.Timeline;
using UnityEngine.Playables;

namespace GameWorld.Luas.Proxies
{
    [LauncherManager.Pair("Lua", "Util")]
    public static class UtilProxy
    {
        /// <summary>
        /// These hold the frame number of the last collection of each kind, and GC compares them
        /// with Time.frameCount.
        /// </summary>
        private static int lastMonoGC;
        private static int lastLuaGC;

        /// <summary>
        /// A shared result list for timeLineOutPuts and GetRootTracks. Each call clears the list a
        /// previous call returned.
        /// </summary>
        private static ArrayList list = new ArrayList();
        /// <summary>
        /// A separate list for clips, so Lua can hold the track list while it reads each track's
        /// clips.
        /// </summary>
        private static ArrayList list2 = new ArrayList();
        public static int GetTimeMillisecond()
        {
            DateTime dtNow = DateTime.Now;
            // Milliseconds since local midnight. For example, 01:02:03.004 gives
            // (3600+120+3)*1000+4 = 3723004, and the value drops back to 0 at midnight.
            return (dtNow.Hour * 3600 + dtNow.Minute * 60 + dtNow.Second) * 1000 + dtNow.Millisecond;
        }

        public static string GetTimeStamp()
        {
            // Subtracts the 1970 epoch from local time, not UTC, and returns the milliseconds as a
            // string, which may contain a fractional part.
            return Convert.ToString((DateTime.Now - new System.DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
        }

        public static ArrayList timeLineOutPuts(PlayableDirector obj)
        {
            list.Clear();
            foreach (var n in obj.playableAsset.outputs)
            {
                list.Add(n);
            }

            return list;
        }


        public static ArrayList GetRootTracks(PlayableDirector obj)
        {
            list.Clear();
            // The director's asset must be a TimelineAsset for GetRootTracks to be called.
            TimelineAsset timelineAsset = obj.playableAsset as TimelineAsset;
            foreach (var n in timelineAsset.GetRootTracks())
            {
                list.Add(n);
            }
            return list;

        }


        public static ArrayList timeLineClip(TrackAsset obj)
        {
            list2.Clear();
            foreach (var n in obj.GetClips())
            {
                list2.Add(n);
            }

            return list2;
        }


        public static void SetClipValue(string name,ControlPlayableAsset clip, PlayableDirector main, UnityEngine.Object obj)
        {
            // Binds obj as the exposed reference value stored under name on the main director.
            main.SetReferenceValue(new PropertyName(name), obj);

        }

        public static void Invoke(GameObject obj, string compent, string methodName)
        {
            // The component is looked up by its type name.
            Component m_compent = obj.GetComponent(compent);

            // GetMethod by name finds a public method. It is invoked with no arguments, and a name
            // that matches nothing does nothing.
            MethodInfo mInfo = m_compent.GetType().GetMethod(methodName);
            if (mInfo != null)
            {
                mInfo.Invoke(m_compent, null);
            }
        }

        public static void Normalize(GameObject gameObject)
        {
            UObjectHelper.Normalize(gameObject);
        }

        /// <summary>
        /// 垃圾回收
        /// </summary>
        public static void GC(int i = 3)
        {
            // i is a bit mask: 1 runs Lua GC, 2 runs Mono GC, and the default 3 runs both. For
            // example, GC(2) collects only Mono.
            if ((i & 1) != 0)
            {
                // Skipped if the Lua state is absent or a Lua collection already ran this frame.
                if (Lua.lua != null && lastLuaGC != Time.frameCount)
                {
                    CoreFoundation.Profiler.BeginSample("Lua GC");
                    Lua.lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT);
                    lastLuaGC = Time.frameCount;
                    CoreFoundation.Profiler.EndSample();
                }
            }

            if ((i & 2) != 0)
            {
                if (lastMonoGC != Time.frameCount)
                {
                    CoreFoundation.Profiler.BeginSample("Mono GC");
                    // Collects all generations, in Optimized mode, which leaves the runtime free
                    // to decide whether to collect now.
                    System.GC.Collect(System.GC.MaxGeneration, GCCollectionMode.Optimized);
                    lastMonoGC = Time.frameCount;
                    CoreFoundation.Profiler.EndSample();
                }
            }
        }


        #region 二进制封装
        /// <summary>
        /// 删除所有数据
        /// </summary>
        public static void DeleteAll()
        {
            // Removes every PlayerPrefs key, not only those written through these helpers.
            PlayerPrefs.DeleteAll();
        }

        /// <summary>
        /// 是否存在key
        /// </summary>
        public static bool PrefsHasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        /// <summary>
        /// 设置int数据
        /// </summary>
        public static void PrefsSetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        /// <summary>
        /// 读取int数据
        /// </summary>
        public static int PrefsGetInt(string key)
        {
            // A missing key reads as 0, which PrefsGetInt cannot tell apart from a stored 0.
            return PlayerPrefs.GetInt(key);
        }

        /// <summary>
        /// 设置浮点数据
        /// </summary>
        public static void PrefsSetFloat(string key, float value)
        {
            PlayerPrefs.SetFloat(key, value);
        }

        /// <summary>
        /// 读取浮点数据
        /// </summary>
        public static float PrefsGetFloat(string key)
        {
            return PlayerPrefs.GetFloat(key);
        }

        /// <summary>
        /// 设置字符串数据
        /// </summary>
        public static void PrefsSetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public static void PrefsSave()
        {
            PlayerPrefs.Save();
        }

        /// <summary>
        /// 读取字符串数据
        /// </summary>
        public static string PrefsGetString(string key)
        {
            return PlayerPrefs.GetString(key);
        }

        /// <summary>
        /// 设置Bool数据
        /// </summary>
        public static void PrefsSetBool(string key, bool value)
        {
            if (value)
            {
                // Stored as an int so that PrefsGetBool can read it back.
                PlayerPrefs.SetInt(key, 1);
            }
            else
            {
                PlayerPrefs.SetInt(key, 0);
            }
        }

        /// <summary>
        /// 读取Bool数据
        /// </summary>
        public static bool PrefsGetBool(string key, bool defaultValue)
        {
            // A missing key yields defaultValue, and any nonzero stored int reads as true.
            int num = PlayerPrefs.GetInt(key, defaultValue ? 1 : 0);
            if (num == 0)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
