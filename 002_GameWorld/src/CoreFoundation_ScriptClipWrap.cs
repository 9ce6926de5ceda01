/*
 * Binds ScriptClip to Lua as a PlayableAsset subtype. It exposes a constructor, CreatePlayable,
 * SetValue, equality, string conversion and accessors for the action name, two argument strings,
 * start and clipCaps. Each callback reads the stack, acts on the clip and returns the number of
 * values it pushed. An exception becomes a Lua error; property accessors also pass the receiver
 * and a nil-index message to toluaL_exception.
 */
using System;
using LuaInterface;

public class CoreFoundation_ScriptClipWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CoreFoundation.ScriptClip), typeof(UnityEngine.Playables.PlayableAsset));
		L.RegFunction("CreatePlayable", CreatePlayable);
		L.RegFunction("SetValue", SetValue);
		L.RegFunction("New", _CreateCoreFoundation_ScriptClip);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("actionName", get_actionName, set_actionName);
		L.RegVar("actionArgs", get_actionArgs, set_actionArgs);
		L.RegVar("actionArgs2", get_actionArgs2, set_actionArgs2);
		L.RegVar("start", get_start, set_start);
		// With no setter, clipCaps can only be read from Lua.
		L.RegVar("clipCaps", get_clipCaps, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCoreFoundation_ScriptClip(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New works only with no arguments; any argument raises the constructor error.
			if (count == 0)
			{
				CoreFoundation.ScriptClip obj = new CoreFoundation.ScriptClip();
				ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CoreFoundation.ScriptClip.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreatePlayable(IntPtr L)
	{
		try
		{
			// Expects the clip itself, the graph and the owner GameObject, in that order.
			ToLua.CheckArgsCount(L, 3);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)ToLua.CheckObject<CoreFoundation.ScriptClip>(L, 1);
			UnityEngine.Playables.PlayableGraph arg0 = (UnityEngine.Playables.PlayableGraph)ToLua.CheckObject(L, 2, typeof(UnityEngine.Playables.PlayableGraph));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			UnityEngine.Playables.Playable o = obj.CreatePlayable(arg0, arg1);
			// The Playable struct is pushed as a value.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)ToLua.CheckObject<CoreFoundation.ScriptClip>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Accepts a Lua value of any type; no check is made here before it reaches SetValue.
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.SetValue(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == operator treats a destroyed clip as equal to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_actionName(IntPtr L)
	{
		// Kept outside the try so the catch can report it along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A plain cast: a nil receiver becomes null, and the read below throws into the catch.
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			string ret = obj.actionName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_actionArgs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			// actionArgs is pushed as a Lua string, the same way as actionName.
			string ret = obj.actionArgs;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionArgs on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_actionArgs2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			string ret = obj.actionArgs2;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionArgs2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_start(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			// start is a double and fits a Lua number as it is.
			double ret = obj.start;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_clipCaps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			// Pushes the ClipCaps enum value that the clip reports.
			UnityEngine.Timeline.ClipCaps ret = obj.clipCaps;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clipCaps on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_actionName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			// The new value at index 2 must pass CheckString before it is stored.
			string arg0 = ToLua.CheckString(L, 2);
			obj.actionName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_actionArgs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			// The first argument string is checked the same way as actionName.
			string arg0 = ToLua.CheckString(L, 2);
			obj.actionArgs = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionArgs on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_actionArgs2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			// The second argument string is checked the same way.
			string arg0 = ToLua.CheckString(L, 2);
			obj.actionArgs2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index actionArgs2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_start(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.ScriptClip obj = (CoreFoundation.ScriptClip)o;
			// The Lua number must pass luaL_checknumber and is stored as a double.
			double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
			obj.start = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start on a nil value");
		}
	}
}
