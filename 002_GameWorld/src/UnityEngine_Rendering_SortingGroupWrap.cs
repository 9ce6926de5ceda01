/// <summary>
/// Exposes Unity's SortingGroup component to Lua. Register declares the class under its Behaviour
/// base and binds a constructor, equality, tostring and three read-write properties to the static
/// callbacks below. Each callback gets the Lua state pointer and reads its arguments from the Lua
/// stack by position: index 1 is the target object, and for setters index 2 is the new value. The
/// return value is the number of results pushed, which is 1 for the constructor, equality and
/// getters and 0 for setters. Every callback catches exceptions and passes them to
/// toluaL_exception, so errors are reported to Lua instead of escaping the callback.
/// </summary>
public class UnityEngine_Rendering_SortingGroupWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The Reg calls that follow, up to EndClass, attach to this class.
		L.BeginClass(typeof(UnityEngine.Rendering.SortingGroup), typeof(UnityEngine.Behaviour), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_Rendering_SortingGroup));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("sortingLayerName", new LuaInterface.LuaCSFunction(get_sortingLayerName), new LuaInterface.LuaCSFunction(set_sortingLayerName));
		L.RegVar("sortingLayerID", new LuaInterface.LuaCSFunction(get_sortingLayerID), new LuaInterface.LuaCSFunction(set_sortingLayerID));
		L.RegVar("sortingOrder", new LuaInterface.LuaCSFunction(get_sortingOrder), new LuaInterface.LuaCSFunction(set_sortingOrder));
		L.EndClass();
	}

	/// <summary>
	/// This attribute marks the method as callable from native code, which ahead-of-time compiled
	/// builds require for delegates handed to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Rendering_SortingGroup(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted, so SortingGroup.New() succeeds and
			// SortingGroup.New(1) raises the error below.
			if (count == 0)
			{
				UnityEngine.Rendering.SortingGroup obj = new UnityEngine.Rendering.SortingGroup();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Rendering.SortingGroup.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object so the comparison uses Unity's
			// overloaded ==, under which a destroyed object compares equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sortingLayerName(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass toluaL_exception whatever was read,
		// possibly null, along with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A value of another type makes this cast throw, and a null target makes the property
			// access throw. Both cases land in the catch.
			UnityEngine.Rendering.SortingGroup obj = (UnityEngine.Rendering.SortingGroup)o;
			string ret = obj.sortingLayerName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingLayerName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sortingLayerID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Rendering.SortingGroup obj = (UnityEngine.Rendering.SortingGroup)o;
			int ret = obj.sortingLayerID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingLayerID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sortingOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Rendering.SortingGroup obj = (UnityEngine.Rendering.SortingGroup)o;
			int ret = obj.sortingOrder;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sortingLayerName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Rendering.SortingGroup obj = (UnityEngine.Rendering.SortingGroup)o;
			// CheckString requires argument 2 to be a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.sortingLayerName = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingLayerName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sortingLayerID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Rendering.SortingGroup obj = (UnityEngine.Rendering.SortingGroup)o;
			// luaL_checknumber returns a double, and the int cast truncates toward zero, so 2.7
			// becomes 2 and -2.7 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.sortingLayerID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingLayerID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sortingOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Rendering.SortingGroup obj = (UnityEngine.Rendering.SortingGroup)o;
			// The same truncation applies here, so a Lua value of 5.9 sets sortingOrder to 5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.sortingOrder = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}
}
