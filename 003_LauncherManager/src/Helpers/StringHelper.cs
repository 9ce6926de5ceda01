using System;
using System.Collections.Generic;
using System.Text;

namespace LauncherManager.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Equality that ignores letter case.
        /// </summary>
        public static bool IEquals(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns name when no item is called so, else name with the first free number appended,
        /// e.g. "Item_1".
        /// </summary>
        public static string UniqueName<T>(IList<T> items, string name, Func<T, string> getName)
        {
            string result = name;
            for (int n = 1; ContainsName(items, result, getName); ++n)
            {
                result = name + "_" + n;
            }

            return result;
        }

        private static bool ContainsName<T>(IList<T> items, string name, Func<T, string> getName)
        {
            for (int i = 0, cnt = items.Count; i < cnt; ++i)
            {
                if (items[i] != null && getName(items[i]) == name)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Removes a leading byte order mark of the given encoding.
        /// </summary>
        public static string TrimBom(string text, Encoding encoding)
        {
            string bom = encoding.GetString(encoding.GetPreamble());
            if (string.IsNullOrEmpty(text) || bom.Length == 0 || !text.StartsWith(bom, StringComparison.Ordinal))
                return text;

            return text.Substring(bom.Length);
        }

        /// <summary>
        /// Turns "\r\n" and lone "\r" line ends into "\n".
        /// </summary>
        public static string AdjustWrap(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            return text.Replace("\r\n", "\n").Replace('\r', '\n');
        }
    }
}
