/*
 * Publishes a logging facade to Lua as the static library LogEx. It offers nine functions that
 * forward their arguments to LauncherManager.LLog.Log, plus three read-write variables for its
 * handler, level and on/off flag. Each callback reads its arguments from the Lua stack, converts
 * them, calls the matching Log member and returns how many values it pushed. Any exception becomes
 * a Lua error through toluaL_exception instead of leaving the callback. The Format variants accept
 * a variable tail of arguments after the format string.
 */
using System;
using LuaInterface;

public class LauncherManager_LLogEx_LogExWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered until EndStaticLibs goes into the LogEx table, so every
		// registration must sit between these two calls.
		L.BeginStaticLibs("LogEx");
		L.RegFunction("Info", Info);
		L.RegFunction("InfoFormat", InfoFormat);
		L.RegFunction("InfoWithLevel", InfoWithLevel);
		L.RegFunction("InfoWithLevelFormat", InfoWithLevelFormat);
		L.RegFunction("Warning", Warning);
		L.RegFunction("WarningFormat", WarningFormat);
		L.RegFunction("Error", Error);
		L.RegFunction("ErrorFormat", ErrorFormat);
		L.RegFunction("Exception", Exception);
		// Each variable gets a getter and a setter callback, which run when a script reads or
		// assigns LogEx.LogHandler, LogEx.LogLevel or LogEx.Enable.
		L.RegVar("LogHandler", get_LogHandler, set_LogHandler);
		L.RegVar("LogLevel", get_LogLevel, set_LogLevel);
		L.RegVar("Enable", get_Enable, set_Enable);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Info(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, and any Lua value passes because ToVarObject
			// converts whatever is in slot 1 to an object.
			ToLua.CheckArgsCount(L, 1);
			object arg0 = ToLua.ToVarObject(L, 1);
			LauncherManager.LLog.Log.Info(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error raised in the calling script; every callback
			// in this class ends with the same handler.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InfoFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Slot 1 must hold the format string and the remaining slots become its arguments.
			// Example: InfoFormat("{0} of {1}", 3, 10) gives count 3 and a two-element array from
			// slots 2 and 3; with only the format string the array is empty.
			if (count >= 1 && TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = ToLua.CheckString(L, 1);
				object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				LauncherManager.LLog.Log.InfoFormat(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.LLog.Log.InfoFormat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InfoWithLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object arg0 = ToLua.ToVarObject(L, 1);
			// The level is read as a Lua number and cast to uint, which drops any fraction, so 2.7
			// becomes level 2.
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			LauncherManager.LLog.Log.InfoWithLevel(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InfoWithLevelFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Unlike InfoWithLevel, the level comes first here and the message second, and
			// CheckTypes tests slots 1 and 2 for those types. Example: InfoWithLevelFormat(1,
			// "{0}", x) gives count 3 and one format argument, taken from slot 3.
			if (count >= 2 && TypeChecker.CheckTypes<uint, string>(L, 1))
			{
				uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				object[] arg2 = ToLua.ToParamsObject(L, 3, count - 2);
				LauncherManager.LLog.Log.InfoWithLevelFormat(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.LLog.Log.InfoWithLevelFormat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Warning(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			object arg0 = ToLua.ToVarObject(L, 1);
			LauncherManager.LLog.Log.Warning(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WarningFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count >= 1 && TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = ToLua.CheckString(L, 1);
				object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				LauncherManager.LLog.Log.WarningFormat(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.LLog.Log.WarningFormat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Error(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			object arg0 = ToLua.ToVarObject(L, 1);
			LauncherManager.LLog.Log.Error(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ErrorFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count >= 1 && TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = ToLua.CheckString(L, 1);
				object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				LauncherManager.LLog.Log.ErrorFormat(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LauncherManager.LLog.Log.ErrorFormat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Exception(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold an object of type System.Exception; a Lua string or table fails
			// CheckObject and becomes a Lua error.
			System.Exception arg0 = (System.Exception)ToLua.CheckObject(L, 1, typeof(System.Exception));
			LauncherManager.LLog.Log.Exception(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LogHandler(IntPtr L)
	{
		try
		{
			ToLua.Push(L, LauncherManager.LLog.Log.LogHandler);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LogHandler(IntPtr L)
	{
		try
		{
			// Setters read the new value from slot 2 and never read slot 1, and the handler must
			// be an object implementing ILogHandler.
			LauncherManager.LLog.ILogHandler arg0 = (LauncherManager.LLog.ILogHandler)ToLua.CheckObject(L, 2, typeof(LauncherManager.LLog.ILogHandler));
			LauncherManager.LLog.Log.LogHandler = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LogLevel(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, LauncherManager.LLog.Log.LogLevel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LogLevel(IntPtr L)
	{
		try
		{
			// The int cast truncates the number, so 3.9 is stored as level 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LauncherManager.LLog.Log.LogLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Enable(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LauncherManager.LLog.Log.Enable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Enable(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			LauncherManager.LLog.Log.Enable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
