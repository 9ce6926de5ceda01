/*
 * Shared enums for loop playback and comparisons. CompareValue encodes a result as -1, 0 or 1,
 * with Invalid and NotEqual at the int extremes. CompareMode adds Disabled, Always and Never to
 * the six operators of CompareMethod.
 */
using System;

namespace LauncherManager
{
    public enum None { None }

    public enum LoopMode
    {
        Once,
        Loop,
        PingPong,
        Clamp,
    }

    public enum CompareValue
    {
        Invalid = Int32.MinValue,
        Equal = 0,
        NotEqual = Int32.MaxValue,
        Less = -1,
        Greater = 1
    }

    public enum CompareMode
    {
        Disabled,

        // compare type
        Always, Never,

        // compare method
        Equal, NotEqual,
        Less, LessEqual,
        Greater, GreaterEqual,
    }

    public enum CompareMethod
    {
        Equal = 0,
        NotEqual = 1,
        Less = 2,
        LessEqual = 3,
        Greater = 4,
        GreaterEqual = 5,
    }
}
