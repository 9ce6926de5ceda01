/*
 * Untyped value access, plus a generic form whose typed Value hides the object one.
 */
namespace LauncherManager
{
    public interface IValue
    {
        object Value { get; set; }
    }

    public interface IValue<T> : IValue
    {
        new T Value { get; set; }
    }
}
