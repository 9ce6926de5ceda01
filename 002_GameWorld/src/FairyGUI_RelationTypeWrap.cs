/*
 * Binds the FairyGUI.RelationType enum into Lua with an IntToEnum converter. It then sets the
 * ToLua type-check and push hooks for this enum, so generic stack code can check and push its
 * values.
 */
using System;
using LuaInterface;

public class FairyGUI_RelationTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FairyGUI.RelationType));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<FairyGUI.RelationType>.Check = CheckType;
		StackTraits<FairyGUI.RelationType>.Push = Push;
	}

	static void Push(IntPtr L, FairyGUI.RelationType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(FairyGUI.RelationType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The fraction is dropped, so IntToEnum(2.9) gives the value 2, and the cast also accepts
		// numbers that name no member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		FairyGUI.RelationType o = (FairyGUI.RelationType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
