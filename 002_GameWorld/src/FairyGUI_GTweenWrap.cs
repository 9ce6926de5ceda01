/// <summary>
/// Opens and closes an empty static library named GTween in Lua.
/// </summary>
public class FairyGUI_GTweenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("GTween");
		L.EndStaticLibs();
	}
}
