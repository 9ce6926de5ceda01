/*
 * Pairs a success flag with an optional value: Succeed sets the flag true, Failed holds false with
 * the default value, and To narrows the value's type.
 */
namespace LauncherManager.UData
{
    public struct TResult<T>
    {
        public static TResult<T> Failed = new TResult<T>(false, default);

        private bool result;
        private T value;

        /// <summary>
        /// 结果状态
        /// </summary>
        public bool Result => result;

        /// <summary>
        /// 附带值
        /// </summary>
        public T Value => value;

        public TResult(bool result, T value)
        {
            this.value = value;
            this.result = result;
        }

        public static TResult<T> Succeed(T value)
        {
            return new TResult<T>(true,value);
        }

        public TResult<TNew> To<TNew>() where TNew : T
        {
            // The cast throws InvalidCastException when the held value is not actually a TNew.
            return new TResult<TNew>(result, (TNew)value);
        }
    }
}
