/// <summary>
/// Registers FairyGUI.GSlider for Lua with base GComponent, binding only the __tostring metamethod.
/// </summary>
public class FairyGUI_GSliderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GSlider), typeof(FairyGUI.GComponent), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
