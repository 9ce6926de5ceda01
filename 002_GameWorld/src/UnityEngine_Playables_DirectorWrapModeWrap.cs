/*
 * Exposes the DirectorWrapMode enum to Lua as read-only Loop and None values plus IntToEnum.
 * Register also stores this file's push and check delegates in the generic trait tables for the
 * enum.
 */
using System;
using LuaInterface;

public class UnityEngine_Playables_DirectorWrapModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Playables.DirectorWrapMode));
		// The setter argument is null, so these entries are read-only from Lua.
		L.RegVar("Loop", get_Loop, null);
		L.RegVar("None", get_None, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Playables.DirectorWrapMode>.Check = CheckType;
		StackTraits<UnityEngine.Playables.DirectorWrapMode>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Playables.DirectorWrapMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Playables.DirectorWrapMode), L, pos);
	}

	/// <summary>
	/// Each getter pushes one constant member and returns 1, telling Lua how many results it
	/// produced.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Loop(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorWrapMode.Loop);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DirectorWrapMode.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number in slot 1 reads as 0. A value like 1.9 truncates to 1, and an out-of-range
		// integer still casts to an unnamed enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Playables.DirectorWrapMode o = (UnityEngine.Playables.DirectorWrapMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
