/*
 * Exposes DG.Tweening.RotateMode to Lua as an enum table with IntToEnum, and installs this file's
 * type-check and push hooks for RotateMode values.
 */
using System;
using LuaInterface;

public class DG_Tweening_RotateModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.RotateMode));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// From here on, TypeTraits and StackTraits for RotateMode call CheckType and Push.
		TypeTraits<DG.Tweening.RotateMode>.Check = CheckType;
		StackTraits<DG.Tweening.RotateMode>.Push = Push;
	}

	static void Push(IntPtr L, DG.Tweening.RotateMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(DG.Tweening.RotateMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not validate, so any integer, such as 999, gives a RotateMode value of its
		// own.
		DG.Tweening.RotateMode o = (DG.Tweening.RotateMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
