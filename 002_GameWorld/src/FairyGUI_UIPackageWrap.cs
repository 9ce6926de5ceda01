/// <summary>
/// Registers FairyGUI.UIPackage for Lua with base System.Object, binding only the __tostring
/// metamethod.
/// </summary>
public class FairyGUI_UIPackageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.UIPackage), typeof(System.Object), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
