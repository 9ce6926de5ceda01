/*
 * Exposes GameWorld.GameController.BuildObjcontroller to Lua through ToLua: Register builds the
 * Lua class table, and each static callback below runs when Lua calls a method or reads or writes
 * a field. Every callback follows the same path. It takes the instance from Lua stack slot 1 and
 * any arguments from the following slots, calls into or assigns on the C# object, pushes any
 * result, and returns how many values it pushed. Exceptions are caught in every callback and
 * handed to toluaL_exception, so C# errors come back to Lua as Lua errors.
 */
using System;

using LuaInterface;

public class GameWorld_GameController_BuildObjcontrollerWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass must enclose every registration; naming MonoBehaviour as the
		// base lets Lua find members not listed here through the base type's registration.
		L.BeginClass(typeof(GameWorld.GameController.BuildObjcontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("enableBoxCollider", enableBoxCollider);
		L.RegFunction("set_sprite", set_sprite);
		L.RegFunction("set_sprite1", set_sprite1);
		// Maps Lua's == operator on two wrapped objects to op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua reads a field with obj._bType and writes
		// it with obj._bType = v.
		L.RegVar("_bType", get__bType, set__bType);
		L.RegVar("_isTrigger", get__isTrigger, set__isTrigger);
		L.RegVar("_sprite_renderer", get__sprite_renderer, set__sprite_renderer);
		L.RegVar("_con", get__con, set__con);
		L.RegVar("instanceID", get_instanceID, set_instanceID);
		L.RegVar("cd", get_cd, set_cd);
		L.RegVar("_blood", get__blood, set__blood);
		L.RegVar("_fireList", get__fireList, set__fireList);
		L.RegVar("txt", get_txt, set_txt);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, so the Lua runtime can call it
	/// from outside managed code on ahead-of-time compiled platforms.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int enableBoxCollider(IntPtr L)
	{
		try
		{
			// The count of two includes self, because Lua's obj:enableBoxCollider(true) passes the
			// instance as the first argument.
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)ToLua.CheckObject<GameWorld.GameController.BuildObjcontroller>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableBoxCollider(arg0);
			// Returning 0 tells Lua the call produced no values.
			return 0;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error here, so it does not unwind through the native Lua
			// frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)ToLua.CheckObject<GameWorld.GameController.BuildObjcontroller>(L, 1);
			// set_sprite takes a Texture2D while set_sprite1 takes a Sprite; each is checked
			// against its type before the call.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
			obj.set_sprite(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sprite1(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)ToLua.CheckObject<GameWorld.GameController.BuildObjcontroller>(L, 1);
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			obj.set_sprite1(arg0);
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
			// ToObject is used instead of CheckObject so nil is accepted on either side. The
			// comparison uses UnityEngine.Object's == operator, which treats a destroyed object as
			// equal to null, so a destroyed controller compared with nil gives true.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// Returns 1 because exactly one boolean was pushed.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__bType(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception together with
		// the nil-index message.
		object o = null;

		try
		{
			// Getters read self with ToObject and a cast, with no type check. A nil self becomes
			// null, the field read then throws NullReferenceException, and the catch reports it.
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			int ret = obj._bType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__isTrigger(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			bool ret = obj._isTrigger;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isTrigger on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__sprite_renderer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			UnityEngine.SpriteRenderer ret = obj._sprite_renderer;
			// Unity objects are pushed as wrapped references, so Lua works on the same
			// SpriteRenderer the controller holds.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sprite_renderer on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__con(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			UnityEngine.GameObject ret = obj._con;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _con on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_instanceID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			int ret = obj.instanceID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index instanceID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			int ret = obj.cd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__blood(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			int ret = obj._blood;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _blood on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__fireList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			UnityEngine.GameObject[] ret = obj._fireList;
			// The array reference is pushed, so Lua sees the controller's own GameObject[] and not
			// a copy of it.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _fireList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_txt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			UnityEngine.UI.Text ret = obj.txt;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index txt on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__bType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			// luaL_checknumber returns a double and the cast truncates toward zero, so 3.9 stores
			// 3 and -2.5 stores -2. A non-number argument raises a Lua error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._bType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__isTrigger(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			// luaL_checkboolean requires a Lua boolean for the new value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._isTrigger = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isTrigger on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__sprite_renderer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			// The new value must be a SpriteRenderer, checked against that type before the field
			// is replaced.
			UnityEngine.SpriteRenderer arg0 = (UnityEngine.SpriteRenderer)ToLua.CheckObject(L, 2, typeof(UnityEngine.SpriteRenderer));
			obj._sprite_renderer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sprite_renderer on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__con(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._con = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _con on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_instanceID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			// The same truncating double-to-int conversion applies here, so Lua can overwrite
			// instanceID with any number.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.instanceID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index instanceID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.cd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__blood(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._blood = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _blood on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__fireList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			// CheckObjectArray turns argument 2 into a GameObject[], and that array replaces the
			// field's whole reference.
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj._fireList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _fireList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_txt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.BuildObjcontroller obj = (GameWorld.GameController.BuildObjcontroller)o;
			// Uses the generic CheckObject overload to check the value against Text before
			// assigning it.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.txt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index txt on a nil value");
		}
	}
}
