/*
 * Exposes UI.UIManager's static loaders to Lua. Each callback reads arguments from the Lua stack,
 * calls the C# method and returns how many values it pushed back. LoadUI imitates optional
 * parameters by branching on the argument count. LoadResource2 returns its out parameter as a
 * second Lua value. Exceptions are caught and passed to toluaL_exception.
 */
using System;

public class UI_UIManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UI.UIManager), typeof(System.Object), null);
		L.RegFunction("LoadFont", LoadFont);
		L.RegFunction("LoadUI", LoadUI);
		L.RegFunction("LoadUIList", LoadUIList);
		L.RegFunction("LoadResource2", LoadResource2);
		L.RegFunction("New", _CreateUI_UIManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUI_UIManager(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The constructor accepts only a call with no arguments; any argument leads to the
			// throw.
			if (count == 0)
			{
				UI.UIManager obj = new UI.UIManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UI.UIManager.New");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFont(System.IntPtr L)
	{
		try
		{
			// Exactly one Font is required; returning 0 tells Lua that nothing was pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Font arg0 = (UnityEngine.Font)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Font));
			UI.UIManager.LoadFont(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadUI(System.IntPtr L)
	{
		try
		{
			// The branch is picked by how many arguments Lua passed, and missing trailing ones
			// become null. For example, LoadUI("bag") calls LoadUI("bag", null, null).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UI.UIManager.LoadUI(arg0, null, null);
				return 0;
			}
			else if (count == 2)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				UI.UIManager.LoadUI(arg0, arg1, null);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				// The third argument is read with ToVarObject, not a Check call, so any Lua value
				// is accepted here while slots 1 and 2 stay type-checked.
				System.Object arg2 = LuaInterface.ToLua.ToVarObject(L, 3);
				UI.UIManager.LoadUI(arg0, arg1, arg2);
				return 0;
			}
			// Zero arguments or more than three fall through to this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIManager.LoadUI");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadUIList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold an object of the exact type List<string>, which is checked before
			// the cast.
			System.Collections.Generic.List<System.String> arg0 = (System.Collections.Generic.List<System.String>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<System.String>));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UI.UIManager.LoadUIList(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadResource2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// Slot 3 must hold a System.Type, and slot 4 must hold a delegate of FairyGUI's
			// loadCompleteCallback type.
			System.Type arg2 = LuaInterface.ToLua.CheckMonoType(L, 3);
			FairyGUI.UIPackage.loadCompleteCallback arg3 = (FairyGUI.UIPackage.loadCompleteCallback)LuaInterface.ToLua.CheckDelegate<FairyGUI.UIPackage.loadCompleteCallback>(L, 4);
			FairyGUI.DestroyMethod arg4;
			// arg4 is assigned by LoadResource2 through its out parameter and needs no initial
			// value.
			UnityEngine.Object o = UI.UIManager.LoadResource2(arg0, arg1, arg2, arg3, out arg4);
			LuaInterface.ToLua.Push(L, o);
			// Lua has no out parameters, so the out value is pushed after the return value and the
			// method reports 2 results. Lua receives them as two values, e.g. local res, destroy =
			// LoadResource2(...).
			LuaInterface.ToLua.Push(L, arg4);
			return 2;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
