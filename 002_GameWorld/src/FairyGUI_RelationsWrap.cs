/// <summary>
/// Registers FairyGUI.Relations for Lua with base System.Object, binding only the __tostring
/// metamethod.
/// </summary>
public class FairyGUI_RelationsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.Relations), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
