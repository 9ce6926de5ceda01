/*
 * Exposes DG.Tweening.LoopType to Lua as an enum table with IntToEnum, and installs this file's
 * type-check and push hooks for LoopType values.
 */
using System;
using LuaInterface;

public class DG_Tweening_LoopTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.LoopType));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// From here on, TypeTraits and StackTraits for LoopType call CheckType and Push.
		TypeTraits<DG.Tweening.LoopType>.Check = CheckType;
		StackTraits<DG.Tweening.LoopType>.Push = Push;
	}

	static void Push(IntPtr L, DG.Tweening.LoopType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(DG.Tweening.LoopType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not validate, so any integer, such as 999, gives a LoopType value.
		DG.Tweening.LoopType o = (DG.Tweening.LoopType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
