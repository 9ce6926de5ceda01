// SafeDoTween's null guard: a tween whose target is destroyed no longer writes to it (the scaling itself runs in LuaTests).
using DG.Tweening;
using GameWorld.Misc;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TweenTests
    {
        [Fact]
        public void SafeDoTweenSurvivesDestroyedTarget()
        {
            Engine.Reset();
            Transform b = new GameObject("b").transform;
            SafeDoTween.DOScale(b, new Vector3(3f, 3f, 3f), 0.25f);
            Engine.Frames(3);
            Vector3 bAtDestroy = b.localScale;
            Object.DestroyImmediate(b.gameObject);
            Engine.Frames(20);
            Assert.Equal(bAtDestroy, b.localScale);
            DOTween.Clear(true);
        }
    }
}
