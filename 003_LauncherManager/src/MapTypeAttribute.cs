/*
 * Attribute holding a group of types, a full-map flag and an optional custom name, all fixed by
 * its constructors. It declares no AttributeUsage, so it takes the defaults: any target, at most
 * once per target.
 */
using System;

namespace LauncherManager
{
    public class MapTypeAttribute : Attribute
    {
        private Type[] group;
        private string name;

        /// <summary>
        /// 类分组
        /// </summary>
        public Type[] Group
        {
            get { return group; }
        }

        /// <summary>
        /// 是否为完全映射模式
        /// </summary>
        public bool IsFullMapMode
        {
            get { return isFullMapMode; }
        }

        /// <summary>
        /// 自定义名称
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        private bool isFullMapMode = false;

        /// <summary>
        /// Name stays null with this constructor, and an empty group becomes an empty array.
        /// </summary>
        public MapTypeAttribute(bool isFullMapMode, params Type[] group)
        {
            this.isFullMapMode = isFullMapMode;
            this.group = group;
        }

        public MapTypeAttribute(string name, bool isFullMapMode, params Type[] group)
        {
            this.name = name;
            this.isFullMapMode = isFullMapMode;
            this.group = group;
        }
    }
}
