/*
 * Exposes Mapcontroller's GameObject fields to Lua as read/write variables, plus the == and
 * tostring metamethods; none of the controller's own methods are bound here. Four fields are
 * GameObject arrays and two, _borderList and _breakTree, are single GameObjects. The accessors
 * differ accordingly: arrays go through Push and CheckObjectArray, and single objects go through
 * PushSealed and CheckObject. Every accessor takes the controller from slot 1, and each setter
 * takes the new value from slot 2.
 */
using System;
using LuaInterface;

public class GameWorld_GameController_MapcontrollerWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour is given as the base, so members inherited from it resolve through that
		// type's binding rather than this table.
		L.BeginClass(typeof(GameWorld.GameController.Mapcontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("_rollmapList", get__rollmapList, set__rollmapList);
		L.RegVar("_bgList", get__bgList, set__bgList);
		L.RegVar("_borderList", get__borderList, set__borderList);
		L.RegVar("_decList", get__decList, set__decList);
		L.RegVar("_decExtraList", get__decExtraList, set__decExtraList);
		L.RegVar("_breakTree", get__breakTree, set__breakTree);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == applies, so a destroyed map controller compares equal to nil.
			// A value that is not a UnityEngine.Object fails the cast and becomes a Lua error.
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
	static int get__rollmapList(IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is not type-checked here. A wrong type fails at the cast and nil fails
			// at the field read, and o lets the catch report the nil case as an index error.
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			UnityEngine.GameObject[] ret = obj._rollmapList;
			// The array overload of Push hands the whole GameObject[] to Lua as one value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rollmapList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bgList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			UnityEngine.GameObject[] ret = obj._bgList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__borderList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			// This field is a single GameObject, not an array, so it uses PushSealed. That fits
			// because GameObject is sealed, so no derived runtime type can occur.
			UnityEngine.GameObject ret = obj._borderList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _borderList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__decList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			UnityEngine.GameObject[] ret = obj._decList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _decList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__decExtraList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			UnityEngine.GameObject[] ret = obj._decExtraList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _decExtraList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__breakTree(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			// _breakTree is also a single GameObject and takes the same sealed push path as
			// _borderList.
			UnityEngine.GameObject ret = obj._breakTree;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _breakTree on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__rollmapList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			// CheckObjectArray converts the Lua value in slot 2 to a GameObject[] and raises an
			// error if it cannot. The field is then replaced by the converted array.
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj._rollmapList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _rollmapList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bgList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj._bgList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _bgList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__borderList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			// Single-object fields use the non-generic CheckObject with an explicit Type, so slot
			// 2 must hold a GameObject rather than an array.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._borderList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _borderList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__decList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj._decList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _decList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__decExtraList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			// This replaces the whole _decExtraList reference in one assignment, the same way as
			// the other three array setters.
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj._decExtraList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _decExtraList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__breakTree(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Mapcontroller obj = (GameWorld.GameController.Mapcontroller)o;
			// This follows the same single-GameObject path as the _borderList setter, so assigning
			// an array here fails the type check and raises an error.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._breakTree = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _breakTree on a nil value");
		}
	}
}
