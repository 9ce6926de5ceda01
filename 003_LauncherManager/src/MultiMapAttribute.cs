/*
 * Marker attribute carrying no data and no usage restriction.
 */
using System;

namespace LauncherManager
{
    /// <summary>
    /// 多行映射文本显示的特性
    /// </summary>
    public sealed class MultiMapAttribute : Attribute
    {
        public MultiMapAttribute()
        {
        }
    }
}
