/// <summary>
/// Registers FairyGUI.Container as a Lua class derived from DisplayObject, binding just __tostring
/// itself.
/// </summary>
public class FairyGUI_ContainerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.Container), typeof(FairyGUI.DisplayObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
