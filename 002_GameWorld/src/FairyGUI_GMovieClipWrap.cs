/// <summary>
/// Registers FairyGUI.GMovieClip as a Lua class derived from GObject, binding just __tostring
/// itself.
/// </summary>
public class FairyGUI_GMovieClipWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.GMovieClip), typeof(FairyGUI.GObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
