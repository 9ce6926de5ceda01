/*
 * Exposes the utility proxy to Lua as a table named Util. It covers time queries, timeline
 * inspection and editing through PlayableDirector and track objects, invocation on a GameObject,
 * garbage collection, and a group of key-value preference calls. Every callback follows one
 * pattern: check the argument count, convert each slot by position, call the UtilProxy method of
 * the same shape, and push its result if there is one. Only GC dispatches on the count; every
 * other callback needs an exact number of arguments. Exceptions thrown inside are turned into Lua
 * errors.
 */
using System;
using LuaInterface;

public class GameWorld_Luas_Proxies_UtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Util");
		// Scripts call these by their string keys, which keep their own casing (for example
		// timeLineOutPuts), so changing a key breaks the scripts that use it.
		L.RegFunction("GetTimeMillisecond", GetTimeMillisecond);
		L.RegFunction("GetTimeStamp", GetTimeStamp);
		L.RegFunction("timeLineOutPuts", timeLineOutPuts);
		L.RegFunction("GetRootTracks", GetRootTracks);
		L.RegFunction("timeLineClip", timeLineClip);
		L.RegFunction("SetClipValue", SetClipValue);
		L.RegFunction("Invoke", Invoke);
		L.RegFunction("Normalize", Normalize);
		L.RegFunction("GC", GC);
		L.RegFunction("DeleteAll", DeleteAll);
		L.RegFunction("PrefsHasKey", PrefsHasKey);
		L.RegFunction("PrefsSetInt", PrefsSetInt);
		L.RegFunction("PrefsGetInt", PrefsGetInt);
		L.RegFunction("PrefsSetFloat", PrefsSetFloat);
		L.RegFunction("PrefsGetFloat", PrefsGetFloat);
		L.RegFunction("PrefsSetString", PrefsSetString);
		L.RegFunction("PrefsSave", PrefsSave);
		L.RegFunction("PrefsGetString", PrefsGetString);
		L.RegFunction("PrefsSetBool", PrefsSetBool);
		L.RegFunction("PrefsGetBool", PrefsGetBool);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTimeMillisecond(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The millisecond value is a C# int, so it is pushed with lua_pushinteger and reaches
			// Lua with no fractional part.
			int o = GameWorld.Luas.Proxies.UtilProxy.GetTimeMillisecond();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTimeStamp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The timestamp comes back as a string, not a number, and is pushed as a string.
			string o = GameWorld.Luas.Proxies.UtilProxy.GetTimeStamp();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int timeLineOutPuts(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless slot 1 holds a PlayableDirector, so this
			// callback never hands another type to the proxy.
			UnityEngine.Playables.PlayableDirector arg0 = (UnityEngine.Playables.PlayableDirector)ToLua.CheckObject(L, 1, typeof(UnityEngine.Playables.PlayableDirector));
			System.Collections.ArrayList o = GameWorld.Luas.Proxies.UtilProxy.timeLineOutPuts(arg0);
			// Each timeline helper returns a System.Collections.ArrayList, so its elements arrive
			// untyped.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRootTracks(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same argument rule as timeLineOutPuts: exactly one PlayableDirector, checked before
			// the cast.
			UnityEngine.Playables.PlayableDirector arg0 = (UnityEngine.Playables.PlayableDirector)ToLua.CheckObject(L, 1, typeof(UnityEngine.Playables.PlayableDirector));
			System.Collections.ArrayList o = GameWorld.Luas.Proxies.UtilProxy.GetRootTracks(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int timeLineClip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes a TrackAsset rather than a director; anything else in slot 1 raises a Lua
			// error.
			UnityEngine.Timeline.TrackAsset arg0 = (UnityEngine.Timeline.TrackAsset)ToLua.CheckObject(L, 1, typeof(UnityEngine.Timeline.TrackAsset));
			System.Collections.ArrayList o = GameWorld.Luas.Proxies.UtilProxy.timeLineClip(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetClipValue(IntPtr L)
	{
		try
		{
			// Needs exactly four arguments: a name string, a ControlPlayableAsset, a
			// PlayableDirector and any UnityEngine.Object. Each object slot is type-checked before
			// its cast.
			ToLua.CheckArgsCount(L, 4);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Timeline.ControlPlayableAsset arg1 = (UnityEngine.Timeline.ControlPlayableAsset)ToLua.CheckObject(L, 2, typeof(UnityEngine.Timeline.ControlPlayableAsset));
			UnityEngine.Playables.PlayableDirector arg2 = (UnityEngine.Playables.PlayableDirector)ToLua.CheckObject(L, 3, typeof(UnityEngine.Playables.PlayableDirector));
			UnityEngine.Object arg3 = (UnityEngine.Object)ToLua.CheckObject(L, 4, typeof(UnityEngine.Object));
			GameWorld.Luas.Proxies.UtilProxy.SetClipValue(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L)
	{
		try
		{
			// Needs exactly three arguments: the target GameObject followed by two strings, which
			// are passed on unchanged and in that order.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			GameWorld.Luas.Proxies.UtilProxy.Invoke(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Normalize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Only the GameObject is passed on, and nothing is pushed back.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			GameWorld.Luas.Proxies.UtilProxy.Normalize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GC(IntPtr L)
	{
		try
		{
			// GC is the only overloaded call in this table: no arguments selects the parameterless
			// proxy call, and one argument selects the int version.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameWorld.Luas.Proxies.UtilProxy.GC();
				return 0;
			}
			else if (count == 1)
			{
				// The number is truncated to int, so GC(1.8) forwards 1.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				GameWorld.Luas.Proxies.UtilProxy.GC(arg0);
				return 0;
			}
			else
			{
				// Two or more arguments end here with a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.Luas.Proxies.UtilProxy.GC");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameWorld.Luas.Proxies.UtilProxy.DeleteAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsHasKey(IntPtr L)
	{
		try
		{
			// Every Prefs callback takes the key in slot 1 and checks that it is a string before
			// the proxy runs.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = GameWorld.Luas.Proxies.UtilProxy.PrefsHasKey(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsSetInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The value is truncated to int, so 3.7 reaches the proxy as 3.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameWorld.Luas.Proxies.UtilProxy.PrefsSetInt(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsGetInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			int o = GameWorld.Luas.Proxies.UtilProxy.PrefsGetInt(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsSetFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The Lua double narrows to float here, so 0.1 reaches the proxy as the nearest float
			// rather than the exact double.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			GameWorld.Luas.Proxies.UtilProxy.PrefsSetFloat(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsGetFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			float o = GameWorld.Luas.Proxies.UtilProxy.PrefsGetFloat(arg0);
			// The float widens back to a Lua number on the way out.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsSetString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			GameWorld.Luas.Proxies.UtilProxy.PrefsSetString(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsSave(IntPtr L)
	{
		try
		{
			// Takes no arguments, and any extra ones raise an error rather than being ignored.
			ToLua.CheckArgsCount(L, 0);
			GameWorld.Luas.Proxies.UtilProxy.PrefsSave();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsGetString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameWorld.Luas.Proxies.UtilProxy.PrefsGetString(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsSetBool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// Only a real Lua boolean passes this check; 0 or nil raise an error rather than
			// meaning false.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			GameWorld.Luas.Proxies.UtilProxy.PrefsSetBool(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PrefsGetBool(IntPtr L)
	{
		try
		{
			// Unlike the other getters, this one needs two arguments, the key and a boolean, and
			// both are passed to the proxy.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			bool o = GameWorld.Luas.Proxies.UtilProxy.PrefsGetBool(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
