// Stand-in for FairyGUI's events (FairyGUI): the dispatcher, listener and context types the bindings name; no input system, nothing dispatched.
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

    /// <summary>
    /// Empty in this stub; FairyGUI's EventDispatcher adds, removes and dispatches event listeners.
    /// </summary>
    public class EventDispatcher
    {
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
    }
}
