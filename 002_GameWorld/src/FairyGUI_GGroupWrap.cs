/// <summary>
/// Registers FairyGUI.GGroup as a Lua class derived from GObject, binding just __tostring itself.
/// </summary>
public class FairyGUI_GGroupWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GGroup), typeof(FairyGUI.GObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
