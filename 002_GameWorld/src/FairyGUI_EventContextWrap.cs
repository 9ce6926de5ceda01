/*
 * Binds FairyGUI.EventContext to Lua as a class deriving from System.Object. Lua code can create
 * one, call StopPropagation, PreventDefault and CaptureTouch on it, and read its fields. The type
 * and data fields have getters and setters, while sender, initiator, inputEvent and
 * isDefaultPrevented are registered with a null setter. Each callback reads its arguments from the
 * Lua stack, calls into the C# object, pushes any result and returns the count of values pushed. A
 * catch turns any C# exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class FairyGUI_EventContextWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.EventContext), typeof(System.Object));
		L.RegFunction("StopPropagation", StopPropagation);
		L.RegFunction("PreventDefault", PreventDefault);
		L.RegFunction("CaptureTouch", CaptureTouch);
		L.RegFunction("New", _CreateFairyGUI_EventContext);
		// Lets Lua's tostring and print render the object through ToLua's shared helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("type", get_type, set_type);
		L.RegVar("data", get_data, set_data);
		L.RegVar("sender", get_sender, null);
		L.RegVar("initiator", get_initiator, null);
		L.RegVar("inputEvent", get_inputEvent, null);
		L.RegVar("isDefaultPrevented", get_isDefaultPrevented, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFairyGUI_EventContext(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. Only the zero-argument form builds
			// an object; a call such as New(x) reaches luaL_throw and raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FairyGUI.EventContext obj = new FairyGUI.EventContext();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.EventContext.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopPropagation(IntPtr L)
	{
		try
		{
			// Exactly one argument, the target, is required; with method syntax
			// ctx:StopPropagation() that is ctx itself. CheckObject raises an error if index 1 is
			// not an EventContext. The method returns 0 because nothing is pushed.
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)ToLua.CheckObject<FairyGUI.EventContext>(L, 1);
			obj.StopPropagation();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreventDefault(IntPtr L)
	{
		try
		{
			// Same argument rule as StopPropagation: only the target object at index 1.
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)ToLua.CheckObject<FairyGUI.EventContext>(L, 1);
			obj.PreventDefault();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaptureTouch(IntPtr L)
	{
		try
		{
			// Same argument rule again; no result is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)ToLua.CheckObject<FairyGUI.EventContext>(L, 1);
			obj.CaptureTouch();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		// Declared outside the try so the catch can hand it to toluaL_exception along with the
		// nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check. If index 1 is nil, o is null and the cast still
			// succeeds, but reading obj.type throws, and the catch reports that exception.
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			string ret = obj.type;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_data(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			object ret = obj.data;
			// Push(object) picks the Lua representation from the runtime type of data.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sender(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			FairyGUI.EventDispatcher ret = obj.sender;
			// PushObject is used for the typed reference results, sender here and inputEvent
			// below.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sender on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initiator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			object ret = obj.initiator;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initiator on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inputEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			FairyGUI.InputEvent ret = obj.inputEvent;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inputEvent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDefaultPrevented(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			bool ret = obj.isDefaultPrevented;
			// Pushed as a native Lua boolean rather than as an object.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isDefaultPrevented on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			// In a Lua setter the object sits at index 1 and the assigned value at index 2;
			// CheckString reads and validates that value as a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.type = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_data(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.EventContext obj = (FairyGUI.EventContext)o;
			// ToVarObject converts any Lua value at index 2 into a C# object, so data can be given
			// numbers, strings, tables or userdata alike.
			object arg0 = ToLua.ToVarObject(L, 2);
			obj.data = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}
}
