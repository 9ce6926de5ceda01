/// <summary>
/// Registers FairyGUI.GComponent as a Lua class derived from GObject, binding just __tostring
/// itself.
/// </summary>
public class FairyGUI_GComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GComponent), typeof(FairyGUI.GObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
