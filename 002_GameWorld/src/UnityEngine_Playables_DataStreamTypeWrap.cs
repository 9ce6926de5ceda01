/*
 * Binds the DataStreamType enum to Lua with no named values, only an IntToEnum conversion.
 * Register also installs this type's check and push delegates into the generic trait tables.
 */
using System;
using LuaInterface;

public class UnityEngine_Playables_DataStreamTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Playables.DataStreamType));
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// From this point, generic ToLua code can type-check and push DataStreamType through these
		// delegates. Before Register runs, they are not set by this file.
		TypeTraits<UnityEngine.Playables.DataStreamType>.Check = CheckType;
		StackTraits<UnityEngine.Playables.DataStreamType>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Playables.DataStreamType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Playables.DataStreamType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number. The int cast truncates, so 2.9 becomes 2, and any
		// integer becomes a DataStreamType, named member or not.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Playables.DataStreamType o = (UnityEngine.Playables.DataStreamType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
