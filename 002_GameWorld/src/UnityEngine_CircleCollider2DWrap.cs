/// <summary>
/// Exposes Unity's CircleCollider2D to Lua through the LuaInterface binding layer. Register
/// declares the class to a LuaState as a subclass of Collider2D, with a constructor, an equality
/// metamethod, string conversion and a radius property. Each static callback reads its arguments
/// from the Lua stack behind the pointer, does the C# work, pushes any result and returns how many
/// values it pushed. Exceptions in the callbacks are caught and passed to toluaL_exception instead
/// of escaping into native code.
/// </summary>
public class UnityEngine_CircleCollider2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CircleCollider2D), typeof(UnityEngine.Collider2D), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_CircleCollider2D));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Lua reads of radius go through get_radius and writes through set_radius.
		L.RegVar("radius", new LuaInterface.LuaCSFunction(get_radius), new LuaInterface.LuaCSFunction(set_radius));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_CircleCollider2D(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds a collider; any argument count raises a Lua
			// error through luaL_throw.
			if (count == 0)
			{
				UnityEngine.CircleCollider2D obj = new UnityEngine.CircleCollider2D();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.CircleCollider2D.New");
			}
		}
		catch (System.Exception e)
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
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is used,
			// under which a destroyed object compares equal to null.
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
	static int get_radius(System.IntPtr L)
	{
        object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.CircleCollider2D obj = (UnityEngine.CircleCollider2D)o;
			float ret = obj.radius;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// o is declared before the try so the handler receives the receiver read so far, still
			// null if ToObject failed.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index radius on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_radius(System.IntPtr L)
	{
        object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.CircleCollider2D obj = (UnityEngine.CircleCollider2D)o;
			// luaL_checknumber raises a Lua error when argument 2 is not a number; the double is
			// narrowed to float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.radius = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index radius on a nil value");
		}
	}
}
