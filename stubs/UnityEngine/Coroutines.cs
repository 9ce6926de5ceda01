// Stand-in for the engine's coroutines and yield instructions (UnityEngine): scheduled by the PlayerLoop stand-in.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal readonly List<Coroutine> m_Waiters = new List<Coroutine>();
        internal Coroutines.Wait m_Kind;
        internal float m_Until;
        internal int m_YieldFrame;
        internal bool m_Done;
        internal AsyncOperation m_Op;

        internal Coroutine() { }

        internal void Step()
        {
            while (!m_Done)
            {
                if (m_Stack.Count == 0) { Finish(); return; }
                var top = m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(); return; }
                if (m_Done) return;
                if (!moved) { m_Stack.Pop(); continue; }
                var y = top.Current;
                var e2 = y as IEnumerator;
                if (e2 != null) { m_Stack.Push(e2); continue; }
                SetWait(y);
                return;
            }
        }

        void SetWait(object y)
        {
            m_YieldFrame = Time.frameCount;
            m_Kind = Coroutines.Wait.NextFrame;
            m_Op = null;
            if (y is WaitForSeconds) { m_Kind = Coroutines.Wait.Seconds; m_Until = Time.time + ((WaitForSeconds)y).m_Seconds; }
            else if (y is Coroutine)
            {
                var c = (Coroutine)y;
                if (!c.m_Done) { m_Kind = Coroutines.Wait.Coroutine; c.m_Waiters.Add(this); }
            }
            else if (y is AsyncOperation)
            {
                m_Op = (AsyncOperation)y;
                if (!m_Op.isDone) m_Kind = Coroutines.Wait.Async;
            }
        }

        internal bool Ready()
        {
            switch (m_Kind)
            {
                case Coroutines.Wait.NextFrame: return Time.frameCount > m_YieldFrame;
                case Coroutines.Wait.Seconds: return Time.frameCount > m_YieldFrame && Time.time >= m_Until;
                case Coroutines.Wait.Async: return m_Op.isDone;
            }
            return false;
        }

        internal void Finish()
        {
            if (m_Done) return;
            m_Done = true;
            Coroutines.s_Running.Remove(this);
            var ws = m_Waiters.ToArray();
            m_Waiters.Clear();
            foreach (var w in ws) if (!w.m_Done && w.m_Kind == Coroutines.Wait.Coroutine) w.Step();
        }
    }

    internal static class Coroutines
    {
        internal enum Wait { NextFrame, Seconds, Coroutine, Async }
        internal static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            s_Running.Add(c);
            c.m_Stack.Push(routine);
            c.Step();
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (var c in s_Running.ToArray())
            {
                if (c.m_Owner != (object)owner || c.m_Done || !match(c)) continue;
                c.m_Done = true;
                s_Running.Remove(c);
                foreach (var w in c.m_Waiters) if (w.m_Kind == Wait.Coroutine) { w.m_Kind = Wait.NextFrame; w.m_YieldFrame = Time.frameCount; }
                c.m_Waiters.Clear();
            }
        }

        internal static void Resume()
        {
            foreach (var c in s_Running.ToArray())
            {
                if (c.m_Done) continue;
                if (c.m_Owner.m_Destroyed || !c.m_Owner.m_GameObject.activeInHierarchy) { Stop(c.m_Owner, x => x == c); continue; }
                if (c.Ready()) c.Step();
            }
        }

        internal static void Clear() { s_Running.Clear(); }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        protected CustomYieldInstruction() { }
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        static readonly List<AsyncOperation> s_Pending = new List<AsyncOperation>();
        internal bool m_Done;
        internal float m_Progress;
        /// <summary>
        /// No public member sets this; Unity exposes it through the public completed event.
        /// </summary>
        Action<AsyncOperation> m_Completed;

        public AsyncOperation() { }

        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Done ? 1f : m_Progress; } }
        /// <summary>
        /// Only stored here; in Unity, false holds a scene load at progress 0.9 with isDone false
        /// until it is set back to true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        // Starts the operation: it is ticked at the start of every frame until Tick says it is done.
        internal void Begin() { s_Pending.Add(this); }
        internal virtual bool Tick() { return true; }
        internal void Complete()
        {
            if (m_Done) return;
            s_Pending.Remove(this);
            OnComplete();
            m_Done = true;
            m_Progress = 1f;
            var c = m_Completed;
            m_Completed = null;
            if (c != null)
            {
                try { c(this); } catch (Exception e) { Debug.LogException(e); }
            }
        }
        internal virtual void OnComplete() { }

        internal static void TickAll()
        {
            foreach (var op in s_Pending.ToArray())
            {
                if (op.m_Done) continue;
                bool done;
                try { done = op.Tick(); }
                catch (Exception e) { Debug.LogException(e); done = true; }
                if (done) op.Complete();
            }
        }
        internal static void ClearAll() { s_Pending.Clear(); }
    }
}
