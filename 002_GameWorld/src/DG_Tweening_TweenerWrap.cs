/// <summary>
/// Registers DG.Tweening.Tweener as a Lua class derived from Tween, binding just __tostring itself.
/// </summary>
public class DG_Tweening_TweenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tweener), typeof(DG.Tweening.Tween), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
