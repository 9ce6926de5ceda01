/// <summary>
/// Creates an Application table in Lua that has no registered entries.
/// </summary>
public class UnityEngine_ApplicationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("Application");
		L.EndStaticLibs();
	}
}
