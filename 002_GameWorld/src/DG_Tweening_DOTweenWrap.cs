/// <summary>
/// Registers an empty Lua static library named DOTween, with no members bound.
/// </summary>
public class DG_Tweening_DOTweenWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("DOTween");
		L.EndStaticLibs();
	}
}
