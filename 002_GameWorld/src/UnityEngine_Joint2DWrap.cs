/// <summary>
/// Binds UnityEngine.Joint2D for Lua scripts. Register builds a class table whose base is Behaviour
/// and attaches two methods, a constructor, an equality metamethod and seven properties before
/// closing it. Methods are called on an instance, so stack slot 1 holds the joint and slot 2 the
/// first real argument. Every property getter and setter follows one pattern: the self object is
/// read into o before any cast, so that if the cast or the property access throws, the catch can
/// pass o to toluaL_exception along with a message naming the property. Properties registered with
/// a null setter can only be read from Lua.
/// </summary>
public class UnityEngine_Joint2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Joint2D), typeof(UnityEngine.Behaviour), null);
		L.RegFunction("GetReactionForce", GetReactionForce);
		L.RegFunction("GetReactionTorque", GetReactionTorque);
		L.RegFunction("New", _CreateUnityEngine_Joint2D);
		// Lua's == between wrapped values is routed to op_Equality through this metamethod.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter registers attachedRigidbody as read-only; the same holds for reactionForce
		// and reactionTorque below.
		L.RegVar("attachedRigidbody", get_attachedRigidbody, null);
		L.RegVar("connectedBody", get_connectedBody, set_connectedBody);
		L.RegVar("enableCollision", get_enableCollision, set_enableCollision);
		L.RegVar("breakForce", get_breakForce, set_breakForce);
		L.RegVar("breakTorque", get_breakTorque, set_breakTorque);
		L.RegVar("reactionForce", get_reactionForce, null);
		L.RegVar("reactionTorque", get_reactionTorque, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Joint2D(System.IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs a joint; any other count throws.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Joint2D obj = new UnityEngine.Joint2D();
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Joint2D.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetReactionForce(System.IntPtr L)
	{
		try
		{
			// Two slots are required, the joint as self and the time step, so
			// joint:GetReactionForce(0.02) passes the check and 0.02 is read from slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 is validated as a Joint2D before use, unlike the getters below, which cast
			// without checking.
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)LuaInterface.ToLua.CheckObject<UnityEngine.Joint2D>(L, 1);
			// luaL_checknumber yields a double, narrowed to float for the Unity call.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 o = obj.GetReactionForce(arg0);
			// The Vector2 goes through ToLua.Push, while the torque in GetReactionTorque is pushed
			// as a plain number.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetReactionTorque(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)LuaInterface.ToLua.CheckObject<UnityEngine.Joint2D>(L, 1);
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetReactionTorque(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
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
			// Operands are read with unchecked ToObject, and the comparison uses
			// UnityEngine.Object's overloaded ==, so a destroyed object compares equal to null.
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
	static int get_attachedRigidbody(System.IntPtr L)
	{
		// o is declared outside the try so the catch can still see what slot 1 held when the cast
		// or property access failed.
		object o = null;

		try
		{
			// Slot 1 is the indexed object; getters do no argument-count check.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			UnityEngine.Rigidbody2D ret = obj.attachedRigidbody;
			// Rigidbody2D results go through PushSealed, while the Vector2 getter uses Push and
			// the float getters use lua_pushnumber.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception receives o and a message naming this property in addition to the
			// exception itself.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index attachedRigidbody on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_connectedBody(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			UnityEngine.Rigidbody2D ret = obj.connectedBody;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index connectedBody on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableCollision(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			bool ret = obj.enableCollision;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableCollision on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_breakForce(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			float ret = obj.breakForce;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index breakForce on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_breakTorque(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			float ret = obj.breakTorque;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index breakTorque on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_reactionForce(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			UnityEngine.Vector2 ret = obj.reactionForce;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index reactionForce on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_reactionTorque(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			float ret = obj.reactionTorque;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index reactionTorque on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_connectedBody(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			// Slot 2 holds the assigned value and is checked against Rigidbody2D before the
			// assignment.
			UnityEngine.Rigidbody2D arg0 = (UnityEngine.Rigidbody2D)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Rigidbody2D));
			obj.connectedBody = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index connectedBody on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableCollision(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			// The assigned value must be a boolean in slot 2.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enableCollision = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableCollision on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_breakForce(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			// The Lua number is narrowed from double to float before assignment, so precision
			// beyond float is lost; set_breakTorque does the same.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.breakForce = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index breakForce on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_breakTorque(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Joint2D obj = (UnityEngine.Joint2D)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.breakTorque = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index breakTorque on a nil value");
		}
	}
}
