/*
 * Exposes the static boolean ELVANORDebug.LYBDEBUG to Lua as a variable of a static library table.
 * Reads push its current value, and writes store a value that has passed a boolean check.
 */
using System;
using LuaInterface;

public class CoreFoundation_ELVANORDebugWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ELVANORDebug");
		L.RegVar("LYBDEBUG", get_LYBDEBUG, set_LYBDEBUG);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LYBDEBUG(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, CoreFoundation.ELVANORDebug.LYBDEBUG);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LYBDEBUG(IntPtr L)
	{
		try
		{
			// The assigned value sits at stack index 2, after the table being assigned into.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			CoreFoundation.ELVANORDebug.LYBDEBUG = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
