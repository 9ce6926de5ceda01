// Stand-in for DOTween's delegate types (DG.Tweening, DG.Tweening.Core) that the project and its Lua bindings name.
namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Options
{
    // SafeDoTween.cs names this namespace in a using; nothing in it is called.
    public struct NoOptions
    {
    }
}
