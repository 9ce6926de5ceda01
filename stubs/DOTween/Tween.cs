// Stand-in for DOTween's Tween, Tweener and Sequence (DG.Tweening): a tween moves a value over the frames of the engine.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object id, target;
        internal float duration, delay, position;
        internal int loops = 1, completedLoops;
        internal LoopType loopType;
        internal Ease ease;
        internal bool autoKill = true, playing = true, active = true, started, completed;
        internal Sequence parent;
        internal TweenCallback onStart, onUpdate, onStepComplete, onComplete, onKill;

        internal float FullDuration { get { return delay + (loops < 0 ? float.PositiveInfinity : duration * loops); } }

        internal virtual void Startup() { }
        internal abstract void Apply(float eased, int loop);
        internal virtual void OnKilled() { }

        // Moves the tween to a time (counted from its creation, delay included), firing its callbacks on the way.
        internal void Seek(float to)
        {
            position = to;
            float t = to - delay;
            if (t < 0) { if (!started) return; t = 0; }
            if (!started)
            {
                started = true;
                Startup();
                if (onStart != null) onStart();
                if (!active) return;
            }
            bool end = loops >= 0 && t >= duration * loops;
            int loop = end ? Math.Max(loops - 1, 0) : duration > 0 ? (int)(t / duration) : 0;
            if (loop < completedLoops) completedLoops = loop;
            while (completedLoops < loop && active)
            {
                Render(completedLoops, duration);
                completedLoops++;
                if (onStepComplete != null) onStepComplete();
            }
            if (!active) return;
            Render(loop, end ? duration : t - loop * duration);
            if (onUpdate != null) onUpdate();
            if (end && !completed && active)
            {
                completed = true;
                if (onStepComplete != null) onStepComplete();
                if (onComplete != null) onComplete();
                if (autoKill && parent == null) Kill(false);
            }
            else if (!end) completed = false;
        }

        void Render(int loop, float pos)
        {
            float t = duration > 0 ? pos / duration : 1f;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
            Apply(DOTween.Evaluate(ease == Ease.Unset ? DOTween.defaultEaseType : ease, t), loopType == LoopType.Incremental ? loop : 0);
        }

        internal void Kill(bool complete)
        {
            if (!active) return;
            if (complete) Complete();
            if (!active) return;
            active = false;
            playing = false;
            DOTween.tweens.Remove(this);
            OnKilled();
            if (onKill != null) onKill();
        }

        internal void Complete()
        {
            if (active && loops >= 0) Seek(FullDuration);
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
        readonly Func<T, T, T> fixEnd;
        T start, end;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> fixEnd = null)
        {
            this.getter = getter;
            this.setter = setter;
            this.end = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.fixEnd = fixEnd;
        }

        internal override void Startup()
        {
            start = getter();
            if (fixEnd != null) end = fixEnd(start, end);
        }

        // loop > 0 only for LoopType.Incremental: each loop goes on from where the last one ended.
        internal override void Apply(float eased, int loop)
        {
            setter(lerp(start, end, eased + loop));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();
        readonly List<KeyValuePair<float, TweenCallback>> calls = new List<KeyValuePair<float, TweenCallback>>();
        float lastAt, time = -1f;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        public Sequence Append(Tween t)
        {
            lastAt = duration;
            return Insert(duration, t);
        }

        public Sequence Join(Tween t)
        {
            return Insert(lastAt, t);
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.tweens.Remove(t);
            t.parent = this;
            items.Add(new KeyValuePair<float, Tween>(atPosition, t));
            duration = Math.Max(duration, atPosition + t.FullDuration);
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            calls.Add(new KeyValuePair<float, TweenCallback>(duration, callback));
            return this;
        }

        internal override void Apply(float eased, int loop)
        {
            float now = eased * duration;
            foreach (KeyValuePair<float, Tween> item in items.ToArray())
            {
                if (item.Value.active) item.Value.Seek(now - item.Key);
            }
            // Callbacks fire when the play head passes them going forward; a restarted loop passes them again.
            if (now < time) time = loopType == LoopType.Yoyo ? now : -1f;
            float from = time;
            time = now;
            foreach (KeyValuePair<float, TweenCallback> call in calls.ToArray())
            {
                if (call.Key > from && call.Key <= now && call.Value != null) call.Value();
            }
        }

        internal override void OnKilled()
        {
            foreach (KeyValuePair<float, Tween> item in items) item.Value.Kill(false);
        }
    }
}
