/// <summary>
/// Registers FairyGUI.GoWrapper for Lua with base DisplayObject, binding only the __tostring
/// metamethod.
/// </summary>
public class FairyGUI_GoWrapperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GoWrapper), typeof(FairyGUI.DisplayObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
