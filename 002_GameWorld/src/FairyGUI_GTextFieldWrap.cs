/// <summary>
/// Registers FairyGUI.GTextField for Lua with base GObject, binding only the __tostring metamethod.
/// </summary>
public class FairyGUI_GTextFieldWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GTextField), typeof(FairyGUI.GObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
