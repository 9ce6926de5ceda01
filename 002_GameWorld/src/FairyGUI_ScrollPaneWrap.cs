/// <summary>
/// Registers FairyGUI.ScrollPane for Lua with base EventDispatcher, binding only the __tostring
/// metamethod.
/// </summary>
public class FairyGUI_ScrollPaneWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.ScrollPane), typeof(FairyGUI.EventDispatcher), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
