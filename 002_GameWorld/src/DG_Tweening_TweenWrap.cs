/// <summary>
/// Registers DG.Tweening.Tween as a Lua class derived from System.Object, binding just __tostring
/// itself.
/// </summary>
public class DG_Tweening_TweenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tween), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
