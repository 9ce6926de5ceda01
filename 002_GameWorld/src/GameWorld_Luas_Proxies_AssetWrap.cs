/*
 * Exposes the static asset proxy to Lua as a library table named Asset. Register opens the table,
 * binds each Lua name to one of the static callbacks below, and closes it, so the Begin, Reg and
 * End calls must stay in that order. Each callback reads its arguments by 1-based stack position,
 * converts them, calls the matching AssetProxy method, and returns how many values it pushed. Any
 * C# exception is caught and turned into a Lua error, so failures surface in the calling script.
 */
using System;
using LuaInterface;

public class GameWorld_Luas_Proxies_AssetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Asset");
		// The string keys are what scripts call, and they are not tied to the C# names, so
		// renaming one side does not update the other.
		L.RegFunction("SetLoadingPriority", SetLoadingPriority);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadConfig", LoadConfig);
		L.RegFunction("Unload", Unload);
		L.RegFunction("Destory", Destory);
		L.RegFunction("LoadScene", LoadScene);
		L.RegFunction("UnloadScene", UnloadScene);
		L.RegFunction("CleanupAssets", CleanupAssets);
		L.RegFunction("RetryDownLoadAssets", RetryDownLoadAssets);
		L.RegFunction("BeginBGDownLoad", BeginBGDownLoad);
		L.RegFunction("AbortBGDownLoad", AbortBGDownLoad);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback under AOT
	/// compilation, and every callback in the file carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLoadingPriority(IntPtr L)
	{
		try
		{
			// Rejects any call that does not pass exactly one argument before the argument is
			// read.
			ToLua.CheckArgsCount(L, 1);
			// The Lua number is cast to int, which drops the fraction toward zero: 2.9 becomes 2
			// and -2.9 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameWorld.Luas.Proxies.AssetProxy.SetLoadingPriority(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// Load has four overloads. The argument count picks one, and for four arguments the
			// Lua types present decide between two.
			int count = LuaDLL.lua_gettop(L);

			// With three arguments no type test is made first; the string and function checks
			// below raise the error if a slot is wrong.
			if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// ToVarObject accepts any Lua value, so this slot is never rejected.
				object arg1 = ToLua.ToVarObject(L, 2);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
				GameWorld.Luas.Proxies.AssetProxy.Load(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<string, object, LuaTable, LuaFunction>(L, 1))
			{
				// This branch is tested before the numeric one and its second slot is typed
				// object. A four-argument call whose third argument is a table therefore lands
				// here even when the second is a number.
				string arg0 = ToLua.CheckString(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 3);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
				GameWorld.Luas.Proxies.AssetProxy.Load(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<string, int, object, LuaFunction>(L, 1))
			{
				string arg0 = ToLua.CheckString(L, 1);
				// Same truncation as SetLoadingPriority: 10.5 is passed on as 10.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				object arg2 = ToLua.ToVarObject(L, 3);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
				GameWorld.Luas.Proxies.AssetProxy.Load(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				string arg0 = ToLua.CheckString(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				object arg2 = ToLua.ToVarObject(L, 3);
				LuaTable arg3 = ToLua.CheckLuaTable(L, 4);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 5);
				GameWorld.Luas.Proxies.AssetProxy.Load(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Any other count, or four arguments that match neither type pattern, ends as a
				// Lua error naming the proxy method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.Luas.Proxies.AssetProxy.Load");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameWorld.Luas.Proxies.AssetProxy.LoadConfig(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Unload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = GameWorld.Luas.Proxies.AssetProxy.Unload(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destory(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless slot 1 holds a UnityEngine.Object, so the cast
			// that follows does not meet a wrong type.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
			GameWorld.Luas.Proxies.AssetProxy.Destory(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			string arg0 = ToLua.CheckString(L, 1);
			object arg1 = ToLua.ToVarObject(L, 2);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 3);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
			GameWorld.Luas.Proxies.AssetProxy.LoadScene(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnloadScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
			GameWorld.Luas.Proxies.AssetProxy.UnloadScene(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CleanupAssets(IntPtr L)
	{
		try
		{
			// The three CleanupAssets overloads differ only in their trailing arguments, so the
			// count alone picks one, and each needs a boolean first.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				GameWorld.Luas.Proxies.AssetProxy.CleanupAssets(arg0);
				return 0;
			}
			else if (count == 2)
			{
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				GameWorld.Luas.Proxies.AssetProxy.CleanupAssets(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
				GameWorld.Luas.Proxies.AssetProxy.CleanupAssets(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.Luas.Proxies.AssetProxy.CleanupAssets");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RetryDownLoadAssets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameWorld.Luas.Proxies.AssetProxy.RetryDownLoadAssets();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginBGDownLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Only a real Lua boolean passes luaL_checkboolean; nil or a number raises an error
			// instead of counting as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			GameWorld.Luas.Proxies.AssetProxy.BeginBGDownLoad(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AbortBGDownLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			GameWorld.Luas.Proxies.AssetProxy.AbortBGDownLoad(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
