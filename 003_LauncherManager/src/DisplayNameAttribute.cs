/*
 * Three metadata attributes for classes, enums and fields. DisplayName and Flag each carry one
 * name string, and Flags carries several names. Each value is fixed by the constructor and
 * read-only afterwards.
 */
using System;

namespace LauncherManager
{
    /// <summary>
    /// 类型或字段的显示名称
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Field, Inherited = true)]
    public sealed class DisplayName : Attribute
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; private set; }

        public DisplayName(string name)
        {
            this.Name = name;
        }
    }

    /// <summary>
    /// 显示名称
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Field, Inherited = true)]
    public sealed class Flag : Attribute
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; private set; }

        public Flag(string name)
        {
            this.Name = name;
        }
    }

    /// <summary>
    /// 类型或字段的显示名称
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Field, Inherited = true)]
    public sealed class Flags : Attribute
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string[] Names { get; private set; }

        /// <summary>
        /// Called with no arguments, params passes an empty array rather than null; an explicit
        /// null argument is stored as null.
        /// </summary>
        public Flags(params string[] names)
        {
            this.Names = names;
        }
    }
}
