/*
 * Exposes Bosscontroller to Lua through ToLua, registering it with MonoBehaviour as its base. Lua
 * gets read and write access to five of its fields plus an equality metamethod. Each getter takes
 * the object from stack slot 1, reads the field and pushes it. Each setter takes the object from
 * slot 1 and the new value from slot 2, checked against the field's Unity type. Errors in any
 * callback become Lua errors, and the field callbacks add a message for the nil-object case.
 */
using System;
using LuaInterface;

public class GameWorld_GameController_BosscontrollerWrap
{
	/// <summary>
	/// Only fields and metamethods are bound, so no Bosscontroller methods are callable from Lua
	/// through this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameWorld.GameController.Bosscontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// _bossObj and _boss are both GameObject fields, registered as two separate variables.
		L.RegVar("_bossObj", get__bossObj, set__bossObj);
		L.RegVar("_rigid", get__rigid, set__rigid);
		L.RegVar("_sprite_renderer", get__sprite_renderer, set__sprite_renderer);
		L.RegVar("_animator", get__animator, set__animator);
		L.RegVar("_boss", get__boss, set__boss);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are read without a type check. A non-Unity value makes the cast throw,
			// which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded operator decides equality, so two handles to the same object are
			// equal and a destroyed object equals null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bossObj(IntPtr L)
	{
		// Kept outside the try so the catch can pass it to toluaL_exception. When Lua passes nil,
		// the cast gives null and the field read throws, and this message describes that case.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			UnityEngine.GameObject ret = obj._bossObj;
			// Pushes the field's value to Lua, and returning 1 reports the one result.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bossObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__rigid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			UnityEngine.Rigidbody2D ret = obj._rigid;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rigid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sprite_renderer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			UnityEngine.SpriteRenderer ret = obj._sprite_renderer;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sprite_renderer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__animator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			UnityEngine.Animator ret = obj._animator;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _animator on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__boss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			UnityEngine.GameObject ret = obj._boss;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _boss on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bossObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			// CheckObject with an explicit type raises a Lua error when slot 2 holds a value of
			// another type, so a mismatched value never reaches the field.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._bossObj = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bossObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__rigid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			// The value must be a Rigidbody2D, checked the same way as the GameObject setter.
			UnityEngine.Rigidbody2D arg0 = (UnityEngine.Rigidbody2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rigidbody2D));
			obj._rigid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rigid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sprite_renderer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			// The value must be a SpriteRenderer, and the field is assigned only after the check
			// passes.
			UnityEngine.SpriteRenderer arg0 = (UnityEngine.SpriteRenderer)ToLua.CheckObject(L, 2, typeof(UnityEngine.SpriteRenderer));
			obj._sprite_renderer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sprite_renderer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__animator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			// The value must be an Animator, and the field is assigned only after the check
			// passes.
			UnityEngine.Animator arg0 = (UnityEngine.Animator)ToLua.CheckObject(L, 2, typeof(UnityEngine.Animator));
			obj._animator = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _animator on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__boss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Bosscontroller obj = (GameWorld.GameController.Bosscontroller)o;
			// Writes _boss independently of _bossObj, even though both hold GameObjects.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._boss = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _boss on a nil value");
		}
	}
}
