/// <summary>
/// Registers FairyGUI.GLoader as a Lua class derived from GObject, binding just __tostring itself.
/// </summary>
public class FairyGUI_GLoaderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GLoader), typeof(FairyGUI.GObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
