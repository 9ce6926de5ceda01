/*
 * Attribute that attaches a key and a value, each of any object type, to a class, enum or field.
 * Both are set once by the constructor.
 */
using System;

namespace LauncherManager
{
    [System.AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Field, Inherited = true)]
    public sealed class Pair : Attribute
    {
        public object Key { get; private set; }
        public object Value { get; private set; }

        /// <summary>
        /// As attribute arguments, key and value must be constants, typeof expressions or arrays of
        /// those.
        /// </summary>
        public Pair(object key, object value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
}
