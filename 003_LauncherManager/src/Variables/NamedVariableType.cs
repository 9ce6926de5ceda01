/*
 * Kinds a named variable can hold; unlike MutableType it has no Null and adds Array.
 */
using System;

namespace LauncherManager.Variables
{
    public enum NamedVariableType
    {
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
        Object,
        Enum,
        Array,
    }
}
