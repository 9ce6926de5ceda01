// Stand-in for FairyGUI's events (FairyGUI): dispatchers and listeners called by code, no input system behind them.
using System;
using System.Collections.Generic;

namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);

    public class InputEvent
    {
    }

    public class EventContext
    {
        internal bool stopped, prevented, captured;

        public string type;
        public object data;
        public EventDispatcher sender { get; internal set; }
        public object initiator { get; internal set; }
        public InputEvent inputEvent { get; internal set; }
        public bool isDefaultPrevented { get { return prevented; } }

        public void StopPropagation() { stopped = true; }
        public void PreventDefault() { prevented = true; }
        public void CaptureTouch() { captured = true; }
    }

    public class EventDispatcher
    {
        readonly Dictionary<string, List<Delegate>> callbacks = new Dictionary<string, List<Delegate>>();

        public void AddEventListener(string strType, EventCallback1 callback) { Add(strType, callback); }
        public void AddEventListener(string strType, EventCallback0 callback) { Add(strType, callback); }
        public void RemoveEventListener(string strType, EventCallback1 callback) { Remove(strType, callback); }
        public void RemoveEventListener(string strType, EventCallback0 callback) { Remove(strType, callback); }

        public bool hasEventListeners(string strType)
        {
            List<Delegate> list;
            return callbacks.TryGetValue(strType, out list) && list.Count > 0;
        }

        // Calls the listeners of this object only (no bubbling); returns whether one prevented the default.
        public bool DispatchEvent(string strType, object data)
        {
            List<Delegate> list;
            if (!callbacks.TryGetValue(strType, out list) || list.Count == 0) return false;
            EventContext context = new EventContext { type = strType, data = data, sender = this, initiator = this };
            foreach (Delegate d in list.ToArray())
            {
                EventCallback1 c1 = d as EventCallback1;
                if (c1 != null) c1(context);
                else ((EventCallback0)d)();
                if (context.stopped) break;
            }
            return context.prevented;
        }

        internal void Add(string strType, Delegate callback)
        {
            if (callback == null) return;
            List<Delegate> list;
            if (!callbacks.TryGetValue(strType, out list)) callbacks[strType] = list = new List<Delegate>();
            if (!list.Contains(callback)) list.Add(callback);
        }

        internal void Remove(string strType, Delegate callback)
        {
            List<Delegate> list;
            if (callbacks.TryGetValue(strType, out list)) list.Remove(callback);
        }

        internal void Clear(string strType)
        {
            callbacks.Remove(strType);
        }
    }

    public class EventListener
    {
        readonly EventDispatcher owner;

        public EventListener(EventDispatcher owner, string type)
        {
            this.owner = owner;
            this.type = type;
        }

        public string type { get; private set; }
        public bool isEmpty { get { return !owner.hasEventListeners(type); } }

        public void Add(EventCallback1 callback) { owner.Add(type, callback); }
        public void Add(EventCallback0 callback) { owner.Add(type, callback); }
        public void Remove(EventCallback1 callback) { owner.Remove(type, callback); }
        public void Remove(EventCallback0 callback) { owner.Remove(type, callback); }
        public void Set(EventCallback1 callback) { Clear(); Add(callback); }
        public void Set(EventCallback0 callback) { Clear(); Add(callback); }
        public void Clear() { owner.Clear(type); }
        public bool Call() { return owner.DispatchEvent(type, null); }
        public bool Call(object data) { return owner.DispatchEvent(type, data); }
    }
}
