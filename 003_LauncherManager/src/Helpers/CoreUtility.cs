/*
 * Static helpers used across the launcher: building dictionaries from parallel lists, quitting the
 * application, classifying file extensions and platforms, forcing garbage collection, comparing
 * values and Unity object arrays, type tests and casts, a seconds clock, and emptying UnityEvents.
 * The helpers share only two pieces of state: the clock origin, which the static constructor
 * records once before any member is used, and the quit override that callers may install in
 * quitImpl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using LauncherManager.LLog;

namespace LauncherManager.Helpers
{
    public static class CoreUtility
    {
        /// <summary>
        /// When set, Quit calls this instead of Application.Quit, in the editor as well as in a
        /// player.
        /// </summary>
        public static Action quitImpl = null;
        public const string MenuFolder = "MelvaLio/";

        /// <summary>
        /// Clock origin in milliseconds of wall-clock time, taken in the static constructor;
        /// GetCurrentTime subtracts it.
        /// </summary>
        private static double beginTime;

        public static Dictionary<TKey, TValue> MakeDictionary<TKey, TValue>(IList<TKey> keyList, IList<TValue> valList)
        {
            // Keys and values pair by index, so lists of unequal length are rejected before
            // anything is added; a duplicate or null key still throws from Dictionary.Add partway
            // through. For keys [a, b] and values [1, 2] the result is {a: 1, b: 2}.
            if (keyList.Count != valList.Count)
                throw new Exception("Key of the number not equal to value of the number");

            Dictionary<TKey, TValue> d = new Dictionary<TKey, TValue>(keyList.Count);

            for (int i = 0, cnt = keyList.Count; i < cnt; ++i)
            {
                d.Add(keyList[i], valList[i]);
            }

            return d;
        }

        public static void Quit()
        {
            if(quitImpl != null)
            {
                quitImpl();
                return;
            }

            // Application.Quit has no effect in the editor, so there the call only logs a warning.
            if (!Application.isEditor)
            {
                Application.Quit();
                return;
            }

            Log.Warning("Can not quit in the editor.");
        }

        public static bool IsSourceAssetByExt(string ext)
        {
            // Each candidate includes the leading dot, so callers pass the extension with its dot,
            // such as ".png".
            return (StringHelper.IEquals(ext, ".tga")
                    || StringHelper.IEquals(ext, ".png")
                    || StringHelper.IEquals(ext, ".anim")
                    || StringHelper.IEquals(ext, ".mp3")
                    || StringHelper.IEquals(ext, ".ogg")
                    || StringHelper.IEquals(ext, ".bytes")
                    || StringHelper.IEquals(ext, ".asset")
                    || StringHelper.IEquals(ext, ".wav")
                    || StringHelper.IEquals(ext, ".ogv")
                    || StringHelper.IEquals(ext, ".ttf"));
        }

        public static bool IsMobile()
        {
            // Only the Windows and macOS editors and players and the Linux player count as
            // desktop; every other platform value, the Linux editor included, makes this return
            // true.
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer
                || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer)
            {
                return false;
            }
            if (Application.platform == RuntimePlatform.LinuxPlayer)
                return false;
            return true;
        }


        public static void GCCollect(bool deepMode)
        {
            // Deep mode runs a full blocking collection and then waits for finalizers to finish;
            // otherwise only generation 0 is requested in Optimized mode, which lets the runtime
            // skip the collection if it judges the moment unsuitable.
            if (deepMode)
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            else
            {
                System.GC.Collect(0, System.GCCollectionMode.Optimized);
            }
        }

        public static bool Equals(UnityEngine.Object[] a, UnityEngine.Object[] b)
        {
            if (a == null && b == null)
            {
                return true;
            }

            if (a == null || b == null || a.Length != b.Length)
            {
                return false;
            }

            for (int i = 0; i < a.Length; ++i)
            {
                // Elements compare with UnityEngine.Object's equality operator, so the same
                // objects must appear in the same order; arrays holding the same objects in
                // different orders are unequal.
                if (a[i] != b[i])
                {
                    return false;
                }
            }

            return true;
        }

        public static bool Compare<T>(T a, T b, CompareMethod func)
        {
            // Comparer<T>.Default needs T to be comparable, otherwise Compare throws when called.
            // An unknown CompareMethod value falls through the switch and returns false.
            int c = Comparer<T>.Default.Compare(a, b);

            switch (func)
            {
                case CompareMethod.Equal:
                    return c == 0;

                case CompareMethod.NotEqual:
                    return c != 0;

                case CompareMethod.Less:
                    return c < 0;

                case CompareMethod.LessEqual:
                    return c <= 0;

                case CompareMethod.Greater:
                    return c > 0;

                case CompareMethod.GreaterEqual:
                    return c >= 0;
            }

            return false;
        }

        public static int CompareTo(float f1, float f2)
        {
            return CompareTo(f1, f2, Mathf.Epsilon);
        }

        public static int CompareTo(float f1, float f2, float epsilon)
        {
            return CompareTo(f1, f2, epsilon, -1);
        }

        /// <summary>
        /// Differences from 0 up to epsilon count as a tie and return priority, which the shorter
        /// overloads set to -1. For example CompareTo(1.05f, 1.0f, 0.1f, -1) gives f of about 0.05
        /// and returns -1, while CompareTo(0.95f, 1.0f, 0.1f, -1) gives f of about -0.05 and
        /// returns -1 through the second test; only f above epsilon returns 1.
        /// </summary>
        public static int CompareTo(float f1, float f2, float epsilon, int priority)
        {
            float f = f1 - f2;
            if (f >= 0 && f <= epsilon)
                return priority;

            if (f < 0)
                return -1;

            return 1;
        }

        #region typeof

        public static bool Is<T>(this object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is T;
        }

        /// <summary>
        /// A null obj matches only a null value; otherwise obj must be a T and value.Equals(obj)
        /// decides.
        /// </summary>
        public static bool Is<T>(this object obj, T value)
        {
            if (obj == null)
            {
                return value == null;
            }

            if (value == null)
            {
                return false;
            }


            if (!(obj is T))
            {
                return false;
            }

            return value.Equals(obj);
        }

        public static T As<T>(object obj)
        {
            if (obj == null)
            {
                return default(T);
            }

            // Only null maps to default(T); an object of another type makes the cast throw
            // InvalidCastException.
            return (T)obj;
        }

        #endregion

        public static float GetCurrentTime()
        {
            TimeSpan ts = new TimeSpan(System.DateTime.Now.Ticks);
            // Ticks become milliseconds, are offset by the origin and divided by 1000, so the
            // result is seconds since the static constructor ran; DateTime.Now is local wall-clock
            // time, so a clock change shifts it, and float precision drops as the session grows.
            float time = (float)(ts.TotalMilliseconds - beginTime);
            time /= 1000f;
            return time;
        }

        static CoreUtility()
        {
            TimeSpan ts = new TimeSpan(System.DateTime.Now.Ticks);
            beginTime = ts.TotalMilliseconds;
        }

        public static double BeginTime
        {
            get { return beginTime; }
        }

        /// <summary>
        /// RemoveAllListeners removes only listeners added from code, so the following Invoke still
        /// reaches any persistent listeners set up in the inspector.
        /// </summary>
        public static void ClearUnityEvent(UnityEvent unityEvent)
        {
            if(unityEvent != null)
            {
                unityEvent.RemoveAllListeners();
                unityEvent.Invoke();
            }
        }

        public static void ClearUnityEvent<T>(UnityEvent<T> unityEvent)
        {
            if (unityEvent != null)
            {
                unityEvent.RemoveAllListeners();
                // The generic form invokes with default(T), such as null for reference types or 0
                // for int.
                unityEvent.Invoke(default(T));
            }
        }
    }
}
