/*
 * Static, string-keyed free lists for reusing objects, shared by all callers in the process.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreFoundation
{
    public class Pool
    {
        static Dictionary<string,List<object>> _poolDic = new Dictionary<string,List<object>>();

        static List<object> getPoolBySign(string sign)
        {
            List<object> pool ;
            if (!_poolDic.TryGetValue(sign,out pool))
                _poolDic[sign] = pool = new List<object>();
            return pool;
        }
        /// <summary>
        /// Takes the most recently recovered item, and the as cast gives null if that item is not a
        /// T. An empty list creates a new T through Activator, which needs a public parameterless
        /// constructor.
        /// </summary>
        public static T getItemByClass<T>(string sign) where  T : class
        {
            List<object> pool = getPoolBySign(sign);
            int count = pool.Count;
            T item;
            if (count > 0)
            {
                item = pool[count-1] as T;
                pool.RemoveAt(count-1);
            }
            else
            {
                item = System.Activator.CreateInstance<T>();
            }
            return item;
        }
        public static void recover<T>(string sign, T item) where T:class
        {
            // No duplicate check: recovering the same item twice lets two later calls receive it.
            getPoolBySign(sign).Add(item);
        }
    }
}
