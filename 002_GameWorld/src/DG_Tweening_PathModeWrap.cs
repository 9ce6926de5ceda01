/*
 * Exposes DG.Tweening.PathMode to Lua as an enum table with IntToEnum, and installs this file's
 * type-check and push hooks for PathMode values.
 */
using System;
using LuaInterface;

public class DG_Tweening_PathModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.PathMode));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// From here on, TypeTraits and StackTraits for PathMode call CheckType and Push.
		TypeTraits<DG.Tweening.PathMode>.Check = CheckType;
		StackTraits<DG.Tweening.PathMode>.Push = Push;
	}

	static void Push(IntPtr L, DG.Tweening.PathMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(DG.Tweening.PathMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not validate, so any integer, such as 999, gives a PathMode value.
		DG.Tweening.PathMode o = (DG.Tweening.PathMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
