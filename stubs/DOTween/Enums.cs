// Stand-in for DOTween's enums (DG.Tweening) that LuaBinder/LuaAutoBinder register.
namespace DG.Tweening
{
    public enum Ease { }

    public enum LoopType { }

    public enum RotateMode { }

    public enum PathType { }

    public enum PathMode { }
}
