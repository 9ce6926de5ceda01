/*
 * Inspector attribute that names another field whose value decides whether the marked member is
 * hidden. It compares that field against Value1 with Function1. When the five-argument constructor
 * is used, it adds a second comparison of Value2 with Function2.
 */
using System;
using UnityEngine;

namespace LauncherManager
{
    /// <summary>
    /// 条件显示特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field | AttributeTargets.Property, Inherited = true)]
    public class ConditionalHide : PropertyAttribute
    {
        public string Name = string.Empty;
        public object Value1 = null;
        public CompareMethod Function1 = CompareMethod.Equal;
        public bool enable2 = false;
        public object Value2 = null;
        public CompareMethod Function2 = CompareMethod.Equal;

        /// <summary>
        /// No value is given here, so the test is Equal against a null Value1.
        /// </summary>
        public ConditionalHide(string fieldName)
        {
            this.Name = fieldName;
        }

        public ConditionalHide(string fieldName, object value)
        {
            this.Name = fieldName;
            this.Value1 = value;
        }

        public ConditionalHide(string fieldName, CompareMethod func, object value)
        {
            this.Name = fieldName;
            this.Value1 = value;
            this.Function1 = func;
        }

        public ConditionalHide(string fieldName, CompareMethod func1, object value1, CompareMethod func2, object value2)
        {
            this.Name = fieldName;
            this.Value1 = value1;
            this.Function1 = func1;
            // Only this constructor turns on the second comparison; every other constructor leaves
            // Value2 null and Function2 at Equal.
            this.enable2 = true;
            this.Value2 = value2;
            this.Function2 = func2;
        }
    }
}
