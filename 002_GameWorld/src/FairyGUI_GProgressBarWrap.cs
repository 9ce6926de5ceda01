/// <summary>
/// Registers FairyGUI.GProgressBar as a Lua class derived from GComponent, binding just __tostring
/// itself.
/// </summary>
public class FairyGUI_GProgressBarWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GProgressBar), typeof(FairyGUI.GComponent), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
