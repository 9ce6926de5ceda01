/// <summary>
/// Registers FairyGUI.GComboBox as a Lua class derived from GComponent, binding just __tostring
/// itself.
/// </summary>
public class FairyGUI_GComboBoxWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GComboBox), typeof(FairyGUI.GComponent), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
