/// <summary>
/// Registers FairyGUI.TweenValue for Lua with base System.Object, binding only the __tostring
/// metamethod.
/// </summary>
public class FairyGUI_TweenValueWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.TweenValue), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
