// Stand-in for DOTween's Tween, Tweener and Sequence (DG.Tweening): a tween moves a value over the frames of the engine.
using System;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float duration, position;
        internal bool active = true, started;

        internal virtual void Startup() { }
        internal abstract void Apply(float eased);

        // Moves the tween to a time counted from its creation; at its end the tween is dropped.
        internal void Seek(float to)
        {
            position = to;
            if (!started)
            {
                started = true;
                Startup();
            }
            bool end = to >= duration;
            float t = end || duration <= 0 ? 1f : to / duration;
            // DOTween's default ease, OutQuad: nothing here sets another.
            Apply(1f - (1f - t) * (1f - t));
            if (end && active)
            {
                active = false;
                DOTween.tweens.Remove(this);
            }
        }
    }

    public abstract class Tweener : Tween
    {
    }

    sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly Func<T, T, float, T> lerp;
        T start, end;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            this.getter = getter;
            this.setter = setter;
            this.end = endValue;
            this.duration = duration;
            this.lerp = lerp;
        }

        internal override void Startup()
        {
            start = getter();
        }

        internal override void Apply(float eased)
        {
            setter(lerp(start, end, eased));
        }
    }

    // The Lua bindings name this type; nothing here builds a sequence.
    public sealed class Sequence : Tween
    {
        Sequence()
        {
        }

        internal override void Apply(float eased)
        {
        }
    }
}
