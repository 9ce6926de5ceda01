/*
 * Exposes the IOScontroller MonoBehaviour to Lua through tolua. Register binds each Lua-visible
 * name to a static callback. Each callback reads its arguments off the Lua stack, calls the
 * controller, and pushes zero or one result back. Three bound functions are static and take no
 * arguments; the rest act on a controller instance passed in slot 1, so Lua must call them with
 * colon syntax. The three fields are exposed as getter/setter pairs. An exception inside a
 * callback is turned into a Lua error rather than left to cross the native boundary.
 */
using System;
using LuaInterface;

public class GameWorld_GameController_IOScontrollerWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua reach inherited members through that type's
		// own binding. The registrations between BeginClass and EndClass are scoped to this
		// class's table.
		L.BeginClass(typeof(GameWorld.GameController.IOScontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("IsIOSBangSreen", IsIOSBangSreen);
		L.RegFunction("isEnable", isEnable);
		L.RegFunction("isIPad", isIPad);
		L.RegFunction("LoadData", LoadData);
		L.RegFunction("OnLoadDataBack", OnLoadDataBack);
		L.RegFunction("WriteData", WriteData);
		L.RegFunction("OnSaveDataBack", OnSaveDataBack);
		L.RegFunction("OnGoToAppStore", OnGoToAppStore);
		L.RegFunction("OnGoToAppStoreScore", OnGoToAppStoreScore);
		// These are Lua metamethods, so == and tostring() on a controller in Lua land on these
		// callbacks.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning the field in Lua goes
		// straight to the C# field with no other logic.
		L.RegVar("_netuserdata", get__netuserdata, set__netuserdata);
		L.RegVar("_pcuserdata", get__pcuserdata, set__pcuserdata);
		L.RegVar("readSuccess", get_readSuccess, set_readSuccess);
		L.EndClass();
	}

	/// <summary>
	/// This is a static query, so it expects zero arguments; a colon call adds the object as an
	/// extra argument and fails the count check. Returning 1 tells Lua that one boolean was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsIOSBangSreen(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool o = GameWorld.GameController.IOScontroller.IsIOSBangSreen();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, so the exception does
			// not unwind through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = GameWorld.GameController.IOScontroller.isEnable();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isIPad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool o = GameWorld.GameController.IOScontroller.isIPad();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadData(IntPtr L)
	{
		try
		{
			// The counted argument is the instance itself, so Lua calls controller:LoadData().
			// CheckObject raises an error if slot 1 is not an IOScontroller. Returning 0 means
			// nothing is pushed back.
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)ToLua.CheckObject<GameWorld.GameController.IOScontroller>(L, 1);
			obj.LoadData();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoadDataBack(IntPtr L)
	{
		try
		{
			// Two slots are expected: the instance and one string, as in
			// controller:OnLoadDataBack(text).
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)ToLua.CheckObject<GameWorld.GameController.IOScontroller>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.OnLoadDataBack(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)ToLua.CheckObject<GameWorld.GameController.IOScontroller>(L, 1);
			obj.WriteData();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSaveDataBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)ToLua.CheckObject<GameWorld.GameController.IOScontroller>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.OnSaveDataBack(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGoToAppStore(IntPtr L)
	{
		try
		{
			// OnGoToAppStore and OnGoToAppStoreScore follow the same single-argument instance
			// pattern. They push nothing, so Lua receives no return value.
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)ToLua.CheckObject<GameWorld.GameController.IOScontroller>(L, 1);
			obj.OnGoToAppStore();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGoToAppStoreScore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)ToLua.CheckObject<GameWorld.GameController.IOScontroller>(L, 1);
			obj.OnGoToAppStoreScore();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == applies here, so a destroyed controller compares equal to nil.
			// A value that is not a UnityEngine.Object fails the cast above and becomes a Lua
			// error.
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
	static int get__netuserdata(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on, which lets a nil receiver be
		// reported with the "attempt to index" message instead of the raw exception.
		object o = null;

		try
		{
			// ToObject does no type check. A wrong type fails at the cast and a nil receiver fails
			// at the field read; both cases land in the catch.
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)o;
			GameWorld.GameController.GameUserData ret = obj._netuserdata;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _netuserdata on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__pcuserdata(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)o;
			GameWorld.GameController.GameUserData ret = obj._pcuserdata;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pcuserdata on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_readSuccess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)o;
			bool ret = obj.readSuccess;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index readSuccess on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__netuserdata(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)o;
			// Unlike the getter's receiver, the value in slot 2 is type-checked against
			// GameUserData before it is stored.
			GameWorld.GameController.GameUserData arg0 = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 2);
			obj._netuserdata = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _netuserdata on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__pcuserdata(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)o;
			GameWorld.GameController.GameUserData arg0 = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 2);
			obj._pcuserdata = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _pcuserdata on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_readSuccess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.IOScontroller obj = (GameWorld.GameController.IOScontroller)o;
			// Slot 2 is read through a boolean check rather than Lua truthiness, so passing a
			// number or string here raises an error instead of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.readSuccess = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index readSuccess on a nil value");
		}
	}
}
