/// <summary>
/// Registers FairyGUI.GObjectPool as a Lua class derived from System.Object, binding just
/// __tostring itself.
/// </summary>
public class FairyGUI_GObjectPoolWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GObjectPool), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
