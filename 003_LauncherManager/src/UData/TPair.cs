/*
 * Mutable key/value struct with a shared all-default instance and a conversion that reinterprets
 * both members.
 */
namespace LauncherManager.UData
{
    public struct TPair<TKey, TValue>
    {
        public static readonly TPair<TKey, TValue> Default = new TPair<TKey, TValue>(default, default);

        public TKey Key { get; set; }
        public TValue Value { get; set; }

        public TPair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// 当将TPair作为Key传给有些类型时，数据无法正确传递到下一层，可以使用这个临时转换一下值回到To去
        /// </summary>
        public TPair<TTValue, TTState> To<TTValue, TTState>()
        {
            // Casting through object only unboxes or reference-casts, so it throws
            // InvalidCastException unless Key and Value already are TTValue and TTState.
            return new TPair<TTValue, TTState>((TTValue)(object)Key, (TTState)(object)Value);
        }
    }
}
