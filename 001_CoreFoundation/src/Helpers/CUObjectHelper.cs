/*
 * Moves GameObjects into SceneManager.PersistScene through its MoveIn method, and every overload
 * does nothing while PersistScene is null. The GameObject overloads pass their arguments straight
 * through. The Transform overloads skip a null transform, a null array and null array entries.
 */
using UnityEngine;
using CoreFoundation.Managers;

namespace CoreFoundation.Helpers
{
    public static class CUObjectHelper
    {
        /// <summary>
        /// 持久化
        /// </summary>
        /// <param name="go"></param>
        public static void Persist(GameObject go)
        {
            if (SceneManager.PersistScene == null) return;
            SceneManager.PersistScene.MoveIn(go);
        }

        /// <summary>
        /// 持久化
        /// </summary>
        /// <param name="gos"></param>
        public static void Persist(GameObject[] gos)
        {
            if (SceneManager.PersistScene == null) return;
            SceneManager.PersistScene.MoveIn(gos);
        }

        /// <summary>
        /// 持久化
        /// </summary>
        /// <param name="transform"></param>
        public static void Persist(Transform transform)
        {
            if (transform == null || SceneManager.PersistScene == null) return;
            SceneManager.PersistScene.MoveIn(transform.gameObject);
        }

        /// <summary>
        /// 持久化
        /// </summary>
        /// <param name="transforms"></param>
        public static void Persist(Transform[] transforms)
        {
            // PersistScene is read once here, so the whole loop uses the same scene instance.
            var ps = SceneManager.PersistScene;
            if (transforms == null || ps == null) return;

            // A null entry is skipped without stopping the loop, so the remaining transforms are
            // still moved.
            for (int i = 0; i < transforms.Length; ++i)
            {
                Transform tran = transforms[i];
                if (tran != null)
                {
                    ps.MoveIn(tran.gameObject);
                }
            }
        }
    }
}
