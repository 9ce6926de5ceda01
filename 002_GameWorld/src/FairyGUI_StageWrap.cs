/// <summary>
/// Registers FairyGUI.Stage for Lua with base Container, binding only the __tostring metamethod.
/// </summary>
public class FairyGUI_StageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.Stage), typeof(FairyGUI.Container), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
