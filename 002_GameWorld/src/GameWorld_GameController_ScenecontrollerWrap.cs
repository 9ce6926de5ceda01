/*
 * Exposes the Scenecontroller component to Lua in the ToLua binding style. Register maps each Lua
 * name to one static callback here: ten methods, __eq, __tostring, and a getter and setter for
 * each of twelve fields. Every method callback checks the argument count, takes self from stack
 * slot 1, converts the other arguments, calls the C# member and returns how many results it
 * pushed. Field accessors read self without a type check, so a nil self fails on the field access
 * and a wrong type fails on the cast. The failure is passed to toluaL_exception together with an
 * "attempt to index" message, so any C# exception becomes a Lua error.
 */
using System;
using LuaInterface;

public class GameWorld_GameController_ScenecontrollerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must stay between BeginClass and EndClass to be attached
	/// to the Scenecontroller class, which names MonoBehaviour as its base.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameWorld.GameController.Scenecontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("initRope", initRope);
		L.RegFunction("initNoRope", initNoRope);
		L.RegFunction("checkRopeFreeList", checkRopeFreeList);
		L.RegFunction("deleteRope", deleteRope);
		L.RegFunction("deleteRopeList", deleteRopeList);
		L.RegFunction("ResetStage", ResetStage);
		L.RegFunction("Reset", Reset);
		L.RegFunction("getAngle", getAngle);
		L.RegFunction("checkRope", checkRope);
		L.RegFunction("find_crossPoint", find_crossPoint);
		// Lua's == on two of these objects goes through this __eq, which compares with
		// UnityEngine.Object's equality operator.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each field name pairs a getter with a setter, so a Lua read or assignment reaches the C#
		// field.
		L.RegVar("_gameStatus", get__gameStatus, set__gameStatus);
		L.RegVar("_ropeObj", get__ropeObj, set__ropeObj);
		L.RegVar("_monkeyObj", get__monkeyObj, set__monkeyObj);
		L.RegVar("_itemList", get__itemList, set__itemList);
		L.RegVar("_goldsceneList", get__goldsceneList, set__goldsceneList);
		L.RegVar("_fingerEff", get__fingerEff, set__fingerEff);
		L.RegVar("_monkeyObjController", get__monkeyObjController, set__monkeyObjController);
		L.RegVar("_isloaded", get__isloaded, set__isloaded);
		L.RegVar("cur_rope_idx", get_cur_rope_idx, set_cur_rope_idx);
		L.RegVar("freeRopeList", get_freeRopeList, set_freeRopeList);
		L.RegVar("mouse_pos", get_mouse_pos, set_mouse_pos);
		L.RegVar("_isdown", get__isdown, set__isdown);
		L.EndClass();
	}

	/// <summary>
	/// Expects self plus one number. The number is cast to int, which truncates toward zero, so 2.7
	/// becomes 2 and -1.5 becomes -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initRope(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.initRope(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects self and a GameObject, and CheckObject throws when slot 2 holds another type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initNoRope(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.initNoRope(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only; nothing is pushed, so the Lua caller gets no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkRopeFreeList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			obj.checkRopeFreeList();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects self and a GameObject, which is handed to deleteRope unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int deleteRope(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.deleteRope(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only, with no return values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int deleteRopeList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			obj.deleteRopeList();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only; forwards to ResetStage and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetStage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			obj.ResetStage();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only; forwards to the component's Reset and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			obj.Reset();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects self and two vectors. The float result is pushed as a Lua number, so one value is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAngle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			// ToVector3 reads each slot into a Vector3 struct, so later changes on the Lua side do
			// not reach arg0 or arg1.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			float o = obj.getAngle(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self only, with no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkRope(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			obj.checkRope();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly five arguments: self, then four vectors in slots 2 through 5 in the order the
	/// C# method takes them. Returns one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int find_crossPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)ToLua.CheckObject<GameWorld.GameController.Scenecontroller>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			UnityEngine.Vector3 arg3 = ToLua.ToVector3(L, 5);
			bool o = obj.find_crossPoint(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both operands are fetched without a type check and cast to UnityEngine.Object, so a value of
	/// another type throws on the cast and becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters take self from slot 1 and push one value. Self is kept in o so the catch block can
	/// hand it to toluaL_exception along with the field's message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__gameStatus(IntPtr L)
	{
		// o starts as null so the catch block still has a value when ToObject itself throws.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			int ret = obj._gameStatus;
			// The int field is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _gameStatus on a nil value");
		}
	}

	/// <summary>
	/// PushSealed is used because GameObject is a sealed class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__ropeObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject ret = obj._ropeObj;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ropeObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__monkeyObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject ret = obj._monkeyObj;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _monkeyObj on a nil value");
		}
	}

	/// <summary>
	/// The whole GameObject array is pushed through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__itemList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject[] ret = obj._itemList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _itemList on a nil value");
		}
	}

	/// <summary>
	/// Follows the same pattern as _itemList for the second GameObject array field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__goldsceneList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject[] ret = obj._goldsceneList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _goldsceneList on a nil value");
		}
	}

	/// <summary>
	/// Uses the sealed push, as _ropeObj does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__fingerEff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject ret = obj._fingerEff;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _fingerEff on a nil value");
		}
	}

	/// <summary>
	/// Monkeycontroller goes through the general Push, not PushSealed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__monkeyObjController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			GameWorld.GameController.Monkeycontroller ret = obj._monkeyObjController;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _monkeyObjController on a nil value");
		}
	}

	/// <summary>
	/// The bool field is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isloaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			bool ret = obj._isloaded;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isloaded on a nil value");
		}
	}

	/// <summary>
	/// The int field is pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cur_rope_idx(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			int ret = obj.cur_rope_idx;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cur_rope_idx on a nil value");
		}
	}

	/// <summary>
	/// The List field is pushed with PushSealed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_freeRopeList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			System.Collections.Generic.List<UnityEngine.GameObject> ret = obj.freeRopeList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index freeRopeList on a nil value");
		}
	}

	/// <summary>
	/// mouse_pos is a Vector3 struct and ret is a local copy of it, so changing the pushed value in
	/// Lua does not change the field; assigning back through the setter does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mouse_pos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.Vector3 ret = obj.mouse_pos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mouse_pos on a nil value");
		}
	}

	/// <summary>
	/// The bool field is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isdown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			bool ret = obj._isdown;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isdown on a nil value");
		}
	}

	/// <summary>
	/// Setters take self from slot 1 and the new value from slot 2, return no results, and report
	/// failures with the same message as the matching getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__gameStatus(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			// The number is truncated to int, so assigning 3.9 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._gameStatus = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _gameStatus on a nil value");
		}
	}

	/// <summary>
	/// CheckObject converts slot 2 to a GameObject and throws on a value of another type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__ropeObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._ropeObj = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _ropeObj on a nil value");
		}
	}

	/// <summary>
	/// Uses the same conversion as _ropeObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__monkeyObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._monkeyObj = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _monkeyObj on a nil value");
		}
	}

	/// <summary>
	/// CheckObjectArray converts the value in slot 2 into a GameObject array, which replaces the
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__itemList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj._itemList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _itemList on a nil value");
		}
	}

	/// <summary>
	/// Uses the same conversion as _itemList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__goldsceneList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj._goldsceneList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _goldsceneList on a nil value");
		}
	}

	/// <summary>
	/// Uses the same conversion as _ropeObj.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__fingerEff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._fingerEff = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _fingerEff on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 must hold a Monkeycontroller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__monkeyObjController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			GameWorld.GameController.Monkeycontroller arg0 = (GameWorld.GameController.Monkeycontroller)ToLua.CheckObject(L, 2, typeof(GameWorld.GameController.Monkeycontroller));
			obj._monkeyObjController = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _monkeyObjController on a nil value");
		}
	}

	/// <summary>
	/// luaL_checkboolean checks that slot 2 holds a boolean before the field is set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isloaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._isloaded = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isloaded on a nil value");
		}
	}

	/// <summary>
	/// Truncated to int like _gameStatus, so 1.5 stores 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cur_rope_idx(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.cur_rope_idx = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cur_rope_idx on a nil value");
		}
	}

	/// <summary>
	/// The field is replaced by the list object from slot 2 itself, not filled from it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_freeRopeList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			System.Collections.Generic.List<UnityEngine.GameObject> arg0 = (System.Collections.Generic.List<UnityEngine.GameObject>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
			obj.freeRopeList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index freeRopeList on a nil value");
		}
	}

	/// <summary>
	/// ToVector3 builds a Vector3 from slot 2, and the field receives that struct value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mouse_pos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.mouse_pos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mouse_pos on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 is checked for a boolean, as in set__isloaded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isdown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Scenecontroller obj = (GameWorld.GameController.Scenecontroller)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj._isdown = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _isdown on a nil value");
		}
	}
}
