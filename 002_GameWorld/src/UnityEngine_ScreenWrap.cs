/// <summary>
/// Opens and closes an empty static Lua library named Screen.
/// </summary>
public class UnityEngine_ScreenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("Screen");
		L.EndStaticLibs();
	}
}
