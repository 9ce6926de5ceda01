// SafeDoTween on the DOTween stand-in: the project's null-safe scale tween, run by the frame loop.
using DG.Tweening;
using GameWorld.Misc;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TweenTests
    {
        [Fact]
        public void SafeDoTweenScalesOverFramesAndSurvivesDestroyedTarget()
        {
            Engine.Reset();
            Transform a = new GameObject("a").transform, b = new GameObject("b").transform;
            int done = 0;
            SafeDoTween.DOScale(a, 2f, 0.25f).SetEase(Ease.Linear).OnComplete(() => done++);
            Tweener tb = SafeDoTween.DOScale(b, new Vector3(3f, 3f, 3f), 0.25f);
            Engine.Frames(3);
            Assert.Equal(1.2f, a.localScale.x, 3);
            Vector3 bAtDestroy = b.localScale;
            Object.DestroyImmediate(b.gameObject);
            Engine.Frames(20);
            Assert.Equal(bAtDestroy, b.localScale);
            Assert.Equal(new Vector3(2f, 2f, 2f), a.localScale);
            Assert.Equal(1, done);
            Assert.False(tb.IsActive());
            DOTween.Clear(true);
        }
    }
}
