/*
 * Binds the Languagecontroller MonoBehaviour into Lua: two instance methods, the language field as
 * a read/write variable, and the == and tostring metamethods. Each callback pulls its arguments
 * from the Lua stack, calls the controller, and pushes at most one integer back; exceptions become
 * Lua errors.
 */
using System;
using LuaInterface;

public class GameWorld_GameController_LanguagecontrollerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameWorld.GameController.Languagecontroller), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("getSystemLanguage", getSystemLanguage);
		L.RegFunction("changeLanguage", changeLanguage);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("language", get_language, set_language);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSystemLanguage(IntPtr L)
	{
		try
		{
			// getSystemLanguage is an instance method, so the single counted argument is the
			// controller; Lua calls it as obj:getSystemLanguage().
			ToLua.CheckArgsCount(L, 1);
			GameWorld.GameController.Languagecontroller obj = (GameWorld.GameController.Languagecontroller)ToLua.CheckObject<GameWorld.GameController.Languagecontroller>(L, 1);
			int o = obj.getSystemLanguage();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeLanguage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameWorld.GameController.Languagecontroller obj = (GameWorld.GameController.Languagecontroller)ToLua.CheckObject<GameWorld.GameController.Languagecontroller>(L, 1);
			// The int cast truncates the Lua number toward zero, so 2.9 becomes 2 and -1.5 becomes
			// -1. The string argument follows in slot 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.changeLanguage(arg0, arg1);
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
			// UnityEngine.Object equality applies, so a destroyed controller equals nil.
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
	static int get_language(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Languagecontroller obj = (GameWorld.GameController.Languagecontroller)o;
			int ret = obj.language;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Passing o lets a nil receiver surface as an index error on language.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index language on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_language(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameWorld.GameController.Languagecontroller obj = (GameWorld.GameController.Languagecontroller)o;
			// This uses the same truncating cast as changeLanguage, so assigning 3.7 from Lua
			// stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.language = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index language on a nil value");
		}
	}
}
