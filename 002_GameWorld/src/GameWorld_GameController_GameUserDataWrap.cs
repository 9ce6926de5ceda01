/*
 * Exposes GameWorld.GameController.GameUserData to Lua through ToLua: Lua can create instances,
 * read and write string entries, copy data into a dictionary, serialize to and from bytes, and
 * reach the dataDic field directly. Each callback takes the instance from stack slot 1 and its
 * arguments from the slots after it. It then calls the C# method and returns the number of values
 * pushed. Exceptions become Lua errors through toluaL_exception.
 */
using System;

using LuaInterface;

public class GameWorld_GameController_GameUserDataWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object because this is a plain class, and a New constructor is
		// registered for it.
		L.BeginClass(typeof(GameWorld.GameController.GameUserData), typeof(System.Object));
		L.RegFunction("set_data", set_data);
		L.RegFunction("get_data", get_data);
		L.RegFunction("copyTo", copyTo);
		L.RegFunction("Deserialize", Deserialize);
		L.RegFunction("setTimeData", setTimeData);
		L.RegFunction("Serialize", Serialize);
		L.RegFunction("New", _CreateGameWorld_GameController_GameUserData);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("dataDic", get_dataDic, set_dataDic);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameWorld_GameController_GameUserData(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. Only GameUserData.New() with no arguments
			// builds an object, and GameUserData.New(x) raises the "invalid arguments" error
			// instead.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameWorld.GameController.GameUserData obj = new GameWorld.GameController.GameUserData();
				// PushObject hands Lua a reference to the new instance as userdata and returns it
				// as the single result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameWorld.GameController.GameUserData.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_data(IntPtr L)
	{
		try
		{
			// The three arguments are self, the key and the value, and the key and value are each
			// checked as strings.
			ToLua.CheckArgsCount(L, 3);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.set_data(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_data(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.get_data(arg0);
			// The looked-up string is pushed as the one return value of get_data.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int copyTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 1);
			// Argument 2 is checked against Dictionary<string,string> before copyTo receives it.
			System.Collections.Generic.Dictionary<System.String, System.String> arg0 = (System.Collections.Generic.Dictionary<System.String, System.String>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
			obj.copyTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Deserialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 1);
			// CheckByteBuffer reads argument 2 into a byte[] for Deserialize.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.Deserialize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setTimeData(IntPtr L)
	{
		try
		{
			// setTimeData takes no arguments besides self.
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 1);
			obj.setTimeData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Serialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)ToLua.CheckObject<GameWorld.GameController.GameUserData>(L, 1);
			byte[] o = obj.Serialize();
			// The serialized bytes are pushed back to Lua as the single result.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dataDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)o;
			// The dictionary reference itself is pushed, so Lua changes to it alter this object's
			// data.
			System.Collections.Generic.Dictionary<System.String, System.String> ret = obj.dataDic;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataDic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dataDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.GameUserData obj = (GameWorld.GameController.GameUserData)o;
			// Assigning replaces the whole dictionary reference rather than merging entries into
			// it.
			System.Collections.Generic.Dictionary<System.String, System.String> arg0 = (System.Collections.Generic.Dictionary<System.String, System.String>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
			obj.dataDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataDic on a nil value");
		}
	}
}
