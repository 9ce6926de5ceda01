// Stand-in for FairyGUI's tween and timer types (FairyGUI): the types and delegates the bindings name, nothing scheduled.
namespace FairyGUI
{
    public delegate void GTweenCallback();
    public delegate void GTweenCallback1(GTweener tweener);
    public delegate void TimerCallback(object param);

    public enum EaseType
    {
        Linear,
        SineIn, SineOut, SineInOut, QuadIn, QuadOut, QuadInOut, CubicIn, CubicOut, CubicInOut,
        QuartIn, QuartOut, QuartInOut, QuintIn, QuintOut, QuintInOut, ExpoIn, ExpoOut, ExpoInOut,
        CircIn, CircOut, CircInOut, ElasticIn, ElasticOut, ElasticInOut, BackIn, BackOut, BackInOut,
        BounceIn, BounceOut, BounceInOut,
        Custom
    }

    public enum TweenPropType { }

    public static class GTween
    {
    }

    public class GTweener
    {
    }

    public class TweenValue
    {
    }

    public class Timers
    {
    }
}
