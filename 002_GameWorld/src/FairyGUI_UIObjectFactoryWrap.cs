/// <summary>
/// Opens and closes an empty static library named UIObjectFactory in Lua.
/// </summary>
public class FairyGUI_UIObjectFactoryWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("UIObjectFactory");
		L.EndStaticLibs();
	}
}
