/*
 * Shared static lists for one element type: an always-empty list, a scratch list refilled by each
 * TempRange call, and a per-length array cache that ToArray reuses.
 */
using System.Collections.Generic;

namespace LauncherManager.UData
{
    public static class TList<T>
    {
        /// <summary>
        /// 定义一个不为Null的List，但其内容永远为空
        /// </summary>
        public static readonly List<T> Empty = new List<T>();

        /// <summary>
        /// 定义一个临时列表，每次访问都会清除局部变量的数据
        /// </summary>
        public static readonly List<T> Temp = new List<T>();

        private static Dictionary<int, T[]> arrayMap = new Dictionary<int, T[]>();


        /// <summary>
        /// 将数据拷贝到临时列表并返回
        /// </summary>
        public static List<T> TempRange(IEnumerable<T> temp)
        {
            // Clearing first leaves only this call's items, so earlier holders of Temp see its
            // contents replaced.
            Temp.Clear();
            Temp.AddRange(temp);
            return Temp;
        }

        /// <summary>
        /// 生成一个临时数组，这个数组的长度相当于泛型列表的元素数量，非线程安全
        /// </summary>
        public static T[] ToArray(List<T> list)
        {
            T[] array = null;
            // One array is cached per length, so two 3-item lists fill the same array and the
            // second call overwrites the first's result.
            if (!arrayMap.TryGetValue(list.Count,out array))
            {
                array = new T[list.Count];
                arrayMap.Add(list.Count, array);
            }
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = list[i];
            }
            return array;
        }
    }
}
