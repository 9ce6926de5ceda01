/// <summary>
/// Registers an empty Lua static library named ShortcutExtensions, with no members bound.
/// </summary>
public class DG_Tweening_ShortcutExtensionsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("ShortcutExtensions");
		L.EndStaticLibs();
	}
}
