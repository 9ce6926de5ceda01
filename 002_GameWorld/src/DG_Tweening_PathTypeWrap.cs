/*
 * Exposes DG.Tweening.PathType to Lua as an enum table with IntToEnum, and installs this file's
 * type-check and push hooks for PathType values.
 */
using System;
using LuaInterface;

public class DG_Tweening_PathTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.PathType));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// From here on, TypeTraits and StackTraits for PathType call CheckType and Push.
		TypeTraits<DG.Tweening.PathType>.Check = CheckType;
		StackTraits<DG.Tweening.PathType>.Push = Push;
	}

	static void Push(IntPtr L, DG.Tweening.PathType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(DG.Tweening.PathType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not validate, so any integer, such as 999, gives a PathType value.
		DG.Tweening.PathType o = (DG.Tweening.PathType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
