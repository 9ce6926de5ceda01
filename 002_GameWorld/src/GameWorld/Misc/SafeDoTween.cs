/*
 * Builds DOTween scale tweens whose getter and setter closures check the Transform for null on
 * every step. A tween that outlives its target (a destroyed Unity object compares equal to null)
 * reads zero scale and skips writes. The float overload expands the value to a uniform vector and
 * delegates to the Vector3 overload.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace GameWorld.Misc
{
    public static class SafeDoTween
    {
        public static Tweener DOScale(Transform target, float endValue, float duration)
        {
            // For example, 2 becomes (2, 2, 2).
            Vector3 end = new Vector3(endValue, endValue, endValue);
            return DOScale(target, end, duration);
        }
        public static Tweener DOScale(Transform target, Vector3 endValue, float duration)
        {
            // Both closures capture target, so each step checks whether the transform still
            // exists.
            DOGetter<Vector3> getter = delegate () {
                if (target == null)
                {
                    return Vector3.zero;
                }
                else
                {
                    return target.localScale;
                }
            };
            DOSetter<Vector3> setter = delegate (Vector3 s) {
                if (target != null)
                {
                    target.localScale = s;
                }
            };
            return DOTween.To(getter, setter, endValue, duration);
        }
    }
}
