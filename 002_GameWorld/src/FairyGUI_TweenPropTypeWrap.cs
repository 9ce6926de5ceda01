/*
 * Binds the FairyGUI.TweenPropType enum into Lua together with an IntToEnum converter. It then
 * sets the ToLua check and push hooks for the enum, so generic code can read and push values of
 * this type.
 */
using System;
using LuaInterface;

public class FairyGUI_TweenPropTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FairyGUI.TweenPropType));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<FairyGUI.TweenPropType>.Check = CheckType;
		StackTraits<FairyGUI.TweenPropType>.Push = Push;
	}

	static void Push(IntPtr L, FairyGUI.TweenPropType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(FairyGUI.TweenPropType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// In the Lua API a non-number argument reads as 0, and a fractional one is cut toward zero
		// before the cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FairyGUI.TweenPropType o = (FairyGUI.TweenPropType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
