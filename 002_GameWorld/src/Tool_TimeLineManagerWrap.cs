/*
 * Exposes the static methods of Tool.TimeLineManager to Lua. Register maps each Lua name to a
 * callback below. Each callback reads its arguments from the Lua stack, calls the matching C#
 * method, pushes any result and returns how many values it pushed. Exceptions are caught and
 * handed to toluaL_exception so they never unwind into native Lua code.
 */
using System;

public class Tool_TimeLineManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Functions registered between BeginClass and EndClass become members of the Lua table for
		// TimeLineManager.
		L.BeginClass(typeof(Tool.TimeLineManager), typeof(System.Object), null);
		L.RegFunction("getBind", getBind);
		L.RegFunction("SetGenericBinding", SetGenericBinding);
		L.RegFunction("New", _CreateTool_TimeLineManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTool_TimeLineManager(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, so New(x) skips the
			// zero-argument branch and reaches the throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Tool.TimeLineManager obj = new Tool.TimeLineManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Tool.TimeLineManager.New");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getBind(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are chosen by the argument types in slots 1 and 2: a GameObject is tried
			// first, then a PlayableDirector. Anything else, such as a number in slot 1, ends in
			// the throw.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, System.String>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Object o = Tool.TimeLineManager.getBind(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Playables.PlayableDirector, System.String>(L, 1))
			{
				UnityEngine.Playables.PlayableDirector arg0 = (UnityEngine.Playables.PlayableDirector)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Object o = Tool.TimeLineManager.getBind(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Tool.TimeLineManager.getBind");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGenericBinding(System.IntPtr L)
	{
		try
		{
			// The count is checked first, then each argument is read with a type check against its
			// slot.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Object arg2 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 3);
			System.Boolean o = Tool.TimeLineManager.SetGenericBinding(arg0, arg1, arg2);
			// The bool from SetGenericBinding becomes the single Lua result, matching the return
			// of 1.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
