/// <summary>
/// Registers FairyGUI.GObject as a Lua class derived from EventDispatcher, binding just __tostring
/// itself.
/// </summary>
public class FairyGUI_GObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GObject), typeof(FairyGUI.EventDispatcher), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
