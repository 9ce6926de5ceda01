/*
 * Binds the PlayState enum to Lua as read-only Paused and Playing values plus an IntToEnum
 * conversion. It wires this file's Push and CheckType into StackTraits and TypeTraits for the
 * type.
 */
using System;
using LuaInterface;

public class UnityEngine_Playables_PlayStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Playables.PlayState));
		L.RegVar("Paused", get_Paused, null);
		L.RegVar("Playing", get_Playing, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Generic code can rely on these hooks for PlayState only after this Register call has
		// run.
		TypeTraits<UnityEngine.Playables.PlayState>.Check = CheckType;
		StackTraits<UnityEngine.Playables.PlayState>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Playables.PlayState arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Playables.PlayState), L, pos);
	}

	/// <summary>
	/// The getter pushes a single enum member and returns 1, the number of values produced.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Paused(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.PlayState.Paused);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Playing(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.PlayState.Playing);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number, and the cast truncates, so 0.8 becomes 0. An
		// integer with no named member is still accepted as a PlayState.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Playables.PlayState o = (UnityEngine.Playables.PlayState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
