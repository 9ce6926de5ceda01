// Stand-in for the Spine runtime's AnimationState and its track types (Spine): holds values, animates nothing.
namespace Spine
{
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
    }

    public class TrackEntry
    {
    }

    public class Event
    {
    }
}
