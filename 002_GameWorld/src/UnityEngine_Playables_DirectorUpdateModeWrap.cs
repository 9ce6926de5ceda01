/*
 * Binds the DirectorUpdateMode enum to Lua as a table of three read-only values plus IntToEnum.
 * Register then puts this file's Push and CheckType into the generic StackTraits and TypeTraits
 * slots, so later generic pushes and checks of the enum go through them. IntToEnum turns a Lua
 * number into the enum and pushes it.
 */
using System;
using LuaInterface;

public class UnityEngine_Playables_DirectorUpdateModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Playables.DirectorUpdateMode));
		// Each value is registered with a getter and a null setter, so Lua can read these names
		// but not assign them.
		L.RegVar("GameTime", get_GameTime, null);
		L.RegVar("UnscaledGameTime", get_UnscaledGameTime, null);
		L.RegVar("Manual", get_Manual, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These delegate assignments hook the enum into generic checking and pushing, and they
		// only exist once Register has run.
		TypeTraits<UnityEngine.Playables.DirectorUpdateMode>.Check = CheckType;
		StackTraits<UnityEngine.Playables.DirectorUpdateMode>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Playables.DirectorUpdateMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Playables.DirectorUpdateMode), L, pos);
	}

	/// <summary>
	/// Each getter pushes one fixed enum member and returns 1, the count of values left on the
	/// stack for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GameTime(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorUpdateMode.GameTime);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnscaledGameTime(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorUpdateMode.UnscaledGameTime);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Manual(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorUpdateMode.Manual);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns 0 when slot 1 is not a number, and the cast drops the fraction, so
		// 1.7 becomes 1. Any integer is accepted, including ones that match no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Playables.DirectorUpdateMode o = (UnityEngine.Playables.DirectorUpdateMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
