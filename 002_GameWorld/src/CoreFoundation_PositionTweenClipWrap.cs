/*
 * Binds PositionTweenClip to Lua. Register declares it as a PlayableAsset subtype and maps its
 * methods, metamethods and properties to static callbacks. Each callback reads its arguments off
 * the Lua stack, calls the clip, pushes any result and returns the number of values it pushed. An
 * exception becomes a Lua error through toluaL_exception. Property accessors find the clip at
 * stack index 1 and, in setters, the new value at index 2.
 */
using System;
using LuaInterface;

public class CoreFoundation_PositionTweenClipWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CoreFoundation.PositionTweenClip), typeof(UnityEngine.Playables.PlayableAsset));
		L.RegFunction("CreatePlayable", CreatePlayable);
		L.RegFunction("SetValue", SetValue);
		L.RegFunction("New", _CreateCoreFoundation_PositionTweenClip);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("endLocation", get_endLocation, set_endLocation);
		L.RegVar("LookAt", get_LookAt, set_LookAt);
		L.RegVar("endReset", get_endReset, set_endReset);
		L.RegVar("space", get_space, set_space);
		L.RegVar("endOff", get_endOff, set_endOff);
		L.RegVar("currentCurve", get_currentCurve, set_currentCurve);
		L.RegVar("offXYAdd", get_offXYAdd, set_offXYAdd);
		L.RegVar("start", get_start, set_start);
		// With a null setter, clipCaps can only be read from Lua.
		L.RegVar("clipCaps", get_clipCaps, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCoreFoundation_PositionTweenClip(IntPtr L)
	{
		try
		{
			// The constructor accepts no arguments: calling New with any argument raises the
			// "invalid arguments" error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CoreFoundation.PositionTweenClip obj = new CoreFoundation.PositionTweenClip();
				ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CoreFoundation.PositionTweenClip.New");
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
			// Expects exactly three values: the clip itself (from method-call syntax), the graph
			// and the owner GameObject.
			ToLua.CheckArgsCount(L, 3);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)ToLua.CheckObject<CoreFoundation.PositionTweenClip>(L, 1);
			UnityEngine.Playables.PlayableGraph arg0 = (UnityEngine.Playables.PlayableGraph)ToLua.CheckObject(L, 2, typeof(UnityEngine.Playables.PlayableGraph));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			UnityEngine.Playables.Playable o = obj.CreatePlayable(arg0, arg1);
			// Playable is a struct, so it is pushed as a value.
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
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)ToLua.CheckObject<CoreFoundation.PositionTweenClip>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// ToVarObject accepts any Lua value, so no type is checked here; SetValue gets
			// whatever the value converts to.
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.SetValue(arg0, arg1);
			// Returning 0 means nothing was pushed, so the Lua call yields no result.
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
			// Unity's == operator treats a destroyed object as equal to null, so a destroyed clip
			// equals nil.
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
	static int get_endLocation(IntPtr L)
	{
		// Declared before the try so the catch can pass it to toluaL_exception along with the
		// nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A plain cast rather than CheckObject: a nil receiver becomes null, and the member
			// access below throws into the catch.
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// On the clip, endLocation is a Vector3, so it is pushed as a Lua vector.
			UnityEngine.Vector3 ret = obj.endLocation;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endLocation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LookAt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			bool ret = obj.LookAt;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LookAt on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endReset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			bool ret = obj.endReset;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endReset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_space(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// The NEnum value is pushed as an object.
			LauncherManager.Variables.NEnum ret = obj.space;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index space on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endOff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// On the clip, endOff is a full Vector3, including z.
			UnityEngine.Vector3 ret = obj.endOff;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endOff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_currentCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			UnityEngine.AnimationCurve ret = obj.currentCurve;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_offXYAdd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			bool ret = obj.offXYAdd;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offXYAdd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_start(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			double ret = obj.start;
			// start is a double, so it fits a Lua number as it is.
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
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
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
	static int set_endLocation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// Converts the value at index 2 to a Vector3 before storing it.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.endLocation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endLocation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LookAt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// A value that is not a boolean fails the check and raises an error instead of being
			// assigned.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.LookAt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LookAt on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endReset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.endReset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endReset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_space(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// The new value must be an NEnum, or CheckObject fails.
			LauncherManager.Variables.NEnum arg0 = (LauncherManager.Variables.NEnum)ToLua.CheckObject<LauncherManager.Variables.NEnum>(L, 2);
			obj.space = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index space on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endOff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.endOff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endOff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_currentCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// The new value must be an AnimationCurve, or CheckObject fails.
			UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
			obj.currentCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_offXYAdd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.offXYAdd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offXYAdd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_start(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.PositionTweenClip obj = (CoreFoundation.PositionTweenClip)o;
			// The Lua number is stored as a double.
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
