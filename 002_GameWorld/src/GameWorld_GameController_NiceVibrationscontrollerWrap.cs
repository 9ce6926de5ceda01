/*
 * Exposes a vibration controller MonoBehaviour to a ToLua runtime. Register declares the class
 * with MonoBehaviour as its base and binds nine parameterless trigger methods, an equality
 * operator, tostring, and three fields. Each callback reads its arguments from the Lua stack at L,
 * calls into the controller, pushes any result and returns how many values it pushed. Every
 * callback catches exceptions and hands them to toluaL_exception, so a .NET failure becomes a Lua
 * error instead of escaping into native code.
 */
using System;
using LuaInterface;
using System.Runtime.CompilerServices;
public class GameWorld_GameController_NiceVibrationscontrollerWrap
{
	public static void Register(LuaState L)
	{
		// Registrations between BeginClass and EndClass attach to this type, and naming
		// MonoBehaviour as the base registers the controller as its subtype.
		L.BeginClass(typeof(GameWorld.GameController.NiceVibrationscontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("TriggerDefault", TriggerDefault);
		L.RegFunction("TriggerVibrate", TriggerVibrate);
		L.RegFunction("TriggerSelection", TriggerSelection);
		L.RegFunction("TriggerSuccess", TriggerSuccess);
		L.RegFunction("TriggerWarning", TriggerWarning);
		L.RegFunction("TriggerFailure", TriggerFailure);
		L.RegFunction("TriggerLightImpact", TriggerLightImpact);
		L.RegFunction("TriggerMediumImpact", TriggerMediumImpact);
		L.RegFunction("TriggerHeavyImpact", TriggerHeavyImpact);
		// Lua's __eq is routed to the UnityEngine.Object comparison below rather than to reference
		// identity of the userdata.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("_debugString", get__debugString, set__debugString);
		L.RegVar("_platformString", get__platformString, set__platformString);
		// Passing null as the setter makes _CURRENTVERSION read-only from Lua.
		L.RegVar("_CURRENTVERSION", get__CURRENTVERSION, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled platforms need in order to hand it to Lua as a function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerDefault(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted: the controller itself, as supplied by Lua colon
			// syntax (ctrl:TriggerDefault()); any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject rejects a first argument that is not this controller type, so the cast
			// after it does not fail.
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerDefault();
			// Zero means nothing was pushed, so the call returns no values to Lua.
			return 0;
		}
		catch(Exception e)
		{
			// The exception is converted into a Lua error and its return value is passed straight
			// back to Lua.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerVibrate(IntPtr L)
	{
		try
		{
			// Same check-call-return sequence as TriggerDefault; only the controller method called
			// differs across the nine triggers.
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerVibrate();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerSelection(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerSelection();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerSuccess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerSuccess();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerWarning(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerWarning();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerFailure(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerFailure();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerLightImpact(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerLightImpact();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerMediumImpact(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerMediumImpact();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TriggerHeavyImpact(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)ToLua.CheckObject<GameWorld.GameController.NiceVibrationscontroller>(L, 1);
			obj.TriggerHeavyImpact();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// A metamethod receives both operands, so exactly two stack slots are expected.
			ToLua.CheckArgsCount(L, 2);
			// ToObject performs no type check; an operand that is not a UnityEngine.Object fails
			// the cast and is reported through the catch.
			UnityEngine.Object a = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object b = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to null even
			// though the C# reference is still set.
			bool o = a == b;
			LuaDLL.lua_pushboolean(L, o);
			// One value, the boolean, was pushed.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__debugString(IntPtr L)
	{
		// o is declared before the try so the catch can hand the object that was read to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 held nil, obj is null and reading the field throws, which the catch
			// reports with the message about indexing a nil value.
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)o;
			string ret = obj._debugString;
			// The field's string is pushed as the single return value.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _debugString on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__platformString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)o;
			string ret = obj._platformString;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _platformString on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__CURRENTVERSION(IntPtr L)
	{
		try
		{
			// The field is static, so no object is read from the stack and the value is pushed
			// directly.
			LuaDLL.lua_pushstring(L, GameWorld.GameController.NiceVibrationscontroller._CURRENTVERSION);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__debugString(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is the controller; slot 2 is the value being assigned from Lua.
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)o;
			// CheckString validates argument 2 as a string before any assignment, so a wrongly
			// typed value leaves the field unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj._debugString = arg0;
			// A setter pushes nothing, so it returns zero.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _debugString on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__platformString(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.NiceVibrationscontroller obj = (GameWorld.GameController.NiceVibrationscontroller)o;
			string arg0 = ToLua.CheckString(L, 2);
			// Mirrors set__debugString: validate slot 2, assign, push nothing.
			obj._platformString = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _platformString on a nil value");
		}
	}
}
