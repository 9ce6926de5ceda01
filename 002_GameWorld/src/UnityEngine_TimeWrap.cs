/// <summary>
/// Opens and closes an empty static Lua library named Time.
/// </summary>
public class UnityEngine_TimeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("Time");
		L.EndStaticLibs();
	}
}
