/// <summary>
/// Registers FairyGUI.GTextInput for Lua with base GTextField, binding only the __tostring
/// metamethod.
/// </summary>
public class FairyGUI_GTextInputWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GTextInput), typeof(FairyGUI.GTextField), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
