/*
 * A value that can also be evaluated as T at a given time.
 */
namespace LauncherManager
{
    public interface IScalableValue<T> : IValue
    {
        T GetValue(float time);
    }
}
