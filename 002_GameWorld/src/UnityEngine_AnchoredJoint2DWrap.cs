/*
 * Exposes UnityEngine.AnchoredJoint2D to Lua, registered with Joint2D as its base type. The class
 * has a constructor, an __eq operator and three properties. RegVar pairs a getter and a setter for
 * each property, so Lua field reads and writes run those callbacks. Every accessor reads the joint
 * from stack slot 1. Getters push one value, while setters read the new value from slot 2 and push
 * nothing. Each accessor declares its instance variable before the try block, so the catch can
 * pass it to toluaL_exception with a property-specific nil-index message.
 */
using System;

public class UnityEngine_AnchoredJoint2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnchoredJoint2D), typeof(UnityEngine.Joint2D), null);
		L.RegFunction("New", _CreateUnityEngine_AnchoredJoint2D);
		// Binding __eq makes Lua's == operator on two joints run op_Equality instead of comparing
		// references.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Reading joint.anchor in Lua calls get_anchor, and assigning joint.anchor = v calls
		// set_anchor.
		L.RegVar("anchor", get_anchor, set_anchor);
		L.RegVar("connectedAnchor", get_connectedAnchor, set_connectedAnchor);
		L.RegVar("autoConfigureConnectedAnchor", get_autoConfigureConnectedAnchor, set_autoConfigureConnectedAnchor);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_AnchoredJoint2D(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// The object is pushed with Push, not PushObject as in the UIManager and
				// TimeLineManager constructors.
				UnityEngine.AnchoredJoint2D obj = new UnityEngine.AnchoredJoint2D();
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.AnchoredJoint2D.New");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both sides are cast to UnityEngine.Object, so this uses Unity's overloaded ==, where
			// a destroyed object compares equal to null. A non-Unity value in either slot throws
			// InvalidCastException, which the catch below handles.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_anchor(System.IntPtr L)
	{
		// The instance variable is declared outside the try block, so the catch can still hand
		// over whatever was read, including null.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 holds another type, the cast throws. If it holds nil, the cast succeeds
			// with null and the property read below throws; the catch handles both cases.
			UnityEngine.AnchoredJoint2D obj = (UnityEngine.AnchoredJoint2D)o;
			UnityEngine.Vector2 ret = obj.anchor;
			// Vector2 is a struct, so Lua receives a copy of the anchor. Changing that copy does
			// not move the joint until it is written back through set_anchor.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index anchor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_connectedAnchor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnchoredJoint2D obj = (UnityEngine.AnchoredJoint2D)o;
			UnityEngine.Vector2 ret = obj.connectedAnchor;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index connectedAnchor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_autoConfigureConnectedAnchor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnchoredJoint2D obj = (UnityEngine.AnchoredJoint2D)o;
			System.Boolean ret = obj.autoConfigureConnectedAnchor;
			// The bool is pushed as a native Lua boolean, not as a wrapped object.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index autoConfigureConnectedAnchor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_anchor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnchoredJoint2D obj = (UnityEngine.AnchoredJoint2D)o;
			// Lua's assignment puts the joint in slot 1 and the new value in slot 2.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.anchor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index anchor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_connectedAnchor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnchoredJoint2D obj = (UnityEngine.AnchoredJoint2D)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.connectedAnchor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index connectedAnchor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_autoConfigureConnectedAnchor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AnchoredJoint2D obj = (UnityEngine.AnchoredJoint2D)o;
			// luaL_checkboolean requires slot 2 to be a Lua boolean. A nil or number there
			// produces an error instead of a silent conversion.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.autoConfigureConnectedAnchor = arg0;
			// The setter returns 0 because a Lua field assignment produces no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index autoConfigureConnectedAnchor on a nil value");
		}
	}
}
