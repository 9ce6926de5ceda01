/*
 * Binds the FairyGUI.UIContentScaler.ScreenMatchMode enum into Lua with an IntToEnum converter. It
 * then sets the ToLua check and push hooks for the enum, so generic code can read and push its
 * values.
 */
using System;
using LuaInterface;

public class FairyGUI_UIContentScaler_ScreenMatchModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FairyGUI.UIContentScaler.ScreenMatchMode));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<FairyGUI.UIContentScaler.ScreenMatchMode>.Check = CheckType;
		StackTraits<FairyGUI.UIContentScaler.ScreenMatchMode>.Push = Push;
	}

	static void Push(IntPtr L, FairyGUI.UIContentScaler.ScreenMatchMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		// The check only asks whether the stack slot holds this enum type; it does not convert the
		// value.
		return TypeChecker.CheckEnumType(typeof(FairyGUI.UIContentScaler.ScreenMatchMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The fraction is dropped and no member check is made, so IntToEnum(7.8) yields the value
		// 7 whether or not it is defined.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FairyGUI.UIContentScaler.ScreenMatchMode o = (FairyGUI.UIContentScaler.ScreenMatchMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
