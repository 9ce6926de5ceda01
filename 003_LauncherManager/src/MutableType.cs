/*
 * Value kinds, with Null set to -1 so that Int starts at zero.
 */
using System;

namespace LauncherManager
{
    public enum MutableType
    {
        Null = -1,
        Int,
        Float,
        Bool,
        String,
        Vector2,
        Vector3,
        Vector4,
        Quaternion,
        Rect,
        Color,
        Enum,
        Object
    }
}
