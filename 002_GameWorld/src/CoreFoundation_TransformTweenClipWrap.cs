/*
 * Exposes CoreFoundation.TransformTweenClip, a PlayableAsset, to Lua. Register maps two methods, a
 * constructor, equality and tostring, eight read-write fields and a read-only clipCaps onto the C#
 * callbacks below. Each callback pulls its arguments from the Lua stack by position, touches the
 * clip, pushes any result and returns the number of values pushed. Getters and setters take the
 * receiver from slot 1 and cast it directly. A receiver of another type therefore fails at the
 * cast, and the catch turns that into a Lua error naming the field.
 */
using System;
using LuaInterface;

public class CoreFoundation_TransformTweenClipWrap
{
	public static void Register(LuaState L)
	{
		// With PlayableAsset as the parent type, Lua code can reach the base-class members
		// registered for it.
		L.BeginClass(typeof(CoreFoundation.TransformTweenClip), typeof(UnityEngine.Playables.PlayableAsset));
		L.RegFunction("CreatePlayable", CreatePlayable);
		L.RegFunction("SetValue", SetValue);
		L.RegFunction("New", _CreateCoreFoundation_TransformTweenClip);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar here pairs a getter with a setter, so Lua reads and assigns these like plain
		// fields.
		L.RegVar("tweenPosition", get_tweenPosition, set_tweenPosition);
		L.RegVar("tweenRotation", get_tweenRotation, set_tweenRotation);
		L.RegVar("startLocation", get_startLocation, set_startLocation);
		L.RegVar("endLocation", get_endLocation, set_endLocation);
		L.RegVar("endOff", get_endOff, set_endOff);
		L.RegVar("LookAt", get_LookAt, set_LookAt);
		L.RegVar("endReset", get_endReset, set_endReset);
		L.RegVar("currentCurve", get_currentCurve, set_currentCurve);
		// Passing null as the setter leaves clipCaps read-only from Lua.
		L.RegVar("clipCaps", get_clipCaps, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCoreFoundation_TransformTweenClip(IntPtr L)
	{
		try
		{
			// Only zero arguments are accepted: New() pushes a fresh clip, and New(x) raises the
			// ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CoreFoundation.TransformTweenClip obj = new CoreFoundation.TransformTweenClip();
				ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CoreFoundation.TransformTweenClip.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions thrown by the constructor itself are converted into Lua errors here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreatePlayable(IntPtr L)
	{
		try
		{
			// Exactly three values are required: the clip, a PlayableGraph and the owner
			// GameObject. CheckObject raises a Lua error if slot 2 or 3 holds another type.
			ToLua.CheckArgsCount(L, 3);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)ToLua.CheckObject<CoreFoundation.TransformTweenClip>(L, 1);
			UnityEngine.Playables.PlayableGraph arg0 = (UnityEngine.Playables.PlayableGraph)ToLua.CheckObject(L, 2, typeof(UnityEngine.Playables.PlayableGraph));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			UnityEngine.Playables.Playable o = obj.CreatePlayable(arg0, arg1);
			// Playable is a struct, so it is pushed with PushValue.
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
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)ToLua.CheckObject<CoreFoundation.TransformTweenClip>(L, 1);
			// The key must be a string. The value in slot 3 is converted from any Lua value to
			// object, so the wrapper accepts every type and passes it on unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.SetValue(arg0, arg1);
			// Returns 0 because nothing is pushed for SetValue.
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
			// Relies on UnityEngine.Object's overloaded ==, under which a destroyed object equals
			// null. An operand that is not a UnityEngine.Object fails the cast and becomes a Lua
			// error.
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
	static int get_tweenPosition(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			bool ret = obj.tweenPosition;
			// Booleans go through lua_pushboolean, so Lua gets a native true or false.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tweenRotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			bool ret = obj.tweenRotation;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenRotation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startLocation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			UnityEngine.ExposedReference<UnityEngine.Transform> ret = obj.startLocation;
			// ExposedReference<Transform> is a struct, so Lua receives a copy. Edits to that copy
			// reach the clip only when it is assigned back through set_startLocation.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startLocation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endLocation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			UnityEngine.ExposedReference<UnityEngine.Transform> ret = obj.endLocation;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endLocation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_endOff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			UnityEngine.Vector2 ret = obj.endOff;
			// Vector2 is a struct pushed by value, so changes made in Lua need set_endOff to take
			// effect.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endOff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LookAt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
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
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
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
	static int get_currentCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			UnityEngine.AnimationCurve ret = obj.currentCurve;
			// AnimationCurve is a sealed class and goes through PushSealed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_clipCaps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			UnityEngine.Timeline.ClipCaps ret = obj.clipCaps;
			// clipCaps is a Timeline enum value, and no setter is registered for it.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clipCaps on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tweenPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			// luaL_checkboolean raises a Lua error unless slot 2 holds a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.tweenPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tweenRotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.tweenRotation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenRotation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startLocation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			// CheckObject validates slot 2 against ExposedReference<Transform> before the unboxing
			// cast.
			UnityEngine.ExposedReference<UnityEngine.Transform> arg0 = (UnityEngine.ExposedReference<UnityEngine.Transform>)ToLua.CheckObject(L, 2, typeof(UnityEngine.ExposedReference<UnityEngine.Transform>));
			obj.startLocation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startLocation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endLocation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			UnityEngine.ExposedReference<UnityEngine.Transform> arg0 = (UnityEngine.ExposedReference<UnityEngine.Transform>)ToLua.CheckObject(L, 2, typeof(UnityEngine.ExposedReference<UnityEngine.Transform>));
			obj.endLocation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endLocation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_endOff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			// The new offset is read from slot 2 as a Vector2 and replaces the whole field.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.endOff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endOff on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LookAt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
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
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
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
	static int set_currentCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CoreFoundation.TransformTweenClip obj = (CoreFoundation.TransformTweenClip)o;
			// The curve object is assigned as a reference, so the clip and the Lua caller hold the
			// same AnimationCurve afterwards.
			UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
			obj.currentCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentCurve on a nil value");
		}
	}
}
