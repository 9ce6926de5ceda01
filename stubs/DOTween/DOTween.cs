// Stand-in for DOTween's static DOTween class (DG.Tweening): creates tweens and runs them from a hidden driver object.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent driver;

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new ValueTweener<Vector3>(getter, setter, endValue, duration, LerpVector3));
        }

        // Drops every tween; destroy also removes the driver object.
        public static void Clear(bool destroy = false)
        {
            foreach (Tween t in tweens) t.active = false;
            tweens.Clear();
            if (destroy && driver != null) UnityEngine.Object.Destroy(driver.gameObject);
            if (destroy) driver = null;
        }

        internal static Vector3 LerpVector3(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        internal static T Add<T>(T tween) where T : Tween
        {
            if (driver == null)
            {
                // A driver destroyed from outside (scene teardown) leaves tweens that can no longer run.
                if (!ReferenceEquals(driver, null)) Clear();
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(tween);
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.active) t.Seek(t.position + deltaTime);
            }
        }
    }

    // The hidden object's component: advances every running tween by the frame's scaled time.
    sealed class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }
}
