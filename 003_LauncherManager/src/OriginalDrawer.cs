/*
 * Marker attribute for fields only; it carries no data of its own.
 */
using System;

namespace LauncherManager
{
    /// <summary>
    /// 渲染器
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true)]
    public sealed class OriginalDrawer : Attribute
    {
        public OriginalDrawer()
        {
        }
    }
}
