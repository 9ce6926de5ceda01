/*
 * Binds the FairyGUI.UIContentScaler.ScaleMode enum into Lua with an IntToEnum converter. It then
 * sets the ToLua check and push hooks for the enum, so generic code can read and push values of
 * this type.
 */
using System;
using LuaInterface;

public class FairyGUI_UIContentScaler_ScaleModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FairyGUI.UIContentScaler.ScaleMode));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// The hooks are static fields per enum type, so running Register again for another state
		// sets them to the same functions.
		TypeTraits<FairyGUI.UIContentScaler.ScaleMode>.Check = CheckType;
		StackTraits<FairyGUI.UIContentScaler.ScaleMode>.Push = Push;
	}

	static void Push(IntPtr L, FairyGUI.UIContentScaler.ScaleMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(FairyGUI.UIContentScaler.ScaleMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A fractional number is cut toward zero, for example -1.5 gives -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FairyGUI.UIContentScaler.ScaleMode o = (FairyGUI.UIContentScaler.ScaleMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
