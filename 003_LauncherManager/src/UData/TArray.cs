/*
 * Static helpers for arrays of one element type: a shared zero-length array, a linear membership
 * test, and resets that fill every slot with one value.
 */
namespace LauncherManager.UData
{
    public static class TArray<T>
    {
        public static readonly T[] Empty = new T[0];

        public static bool Contains(T[] array,T value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                // Each element's own Equals decides a match, and the scan stops at the first hit.
                if (array[i].Equals(value))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 重设整个数组为空
        /// </summary>
        public static void Reset(T[] array)
        {
            Reset(array, default);
        }

        public static void Reset(T[] array, T defaultValue)
        {
            if (array == null)
                return;
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(defaultValue, i);
            }
        }
    }
}
