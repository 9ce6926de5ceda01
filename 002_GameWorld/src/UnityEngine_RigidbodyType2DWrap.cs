/*
 * Exposes Unity's RigidbodyType2D enum to Lua. Register builds an enum table with read-only
 * Dynamic, Kinematic and Static values and an IntToEnum function, then installs CheckType and Push
 * as this type's check and push hooks. Each callback pushes one value and returns 1, the count of
 * Lua results.
 */
using System;
using LuaInterface;

public class UnityEngine_RigidbodyType2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RigidbodyType2D));
		// A null setter leaves each member read-only from Lua.
		L.RegVar("Dynamic", get_Dynamic, null);
		L.RegVar("Kinematic", get_Kinematic, null);
		L.RegVar("Static", get_Static, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.RigidbodyType2D>.Check = CheckType;
		StackTraits<UnityEngine.RigidbodyType2D>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.RigidbodyType2D arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.RigidbodyType2D), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Dynamic(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyType2D.Dynamic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Kinematic(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyType2D.Kinematic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Static(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyType2D.Static);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number in slot 1 is truncated toward zero, so 1.9 gives 1, and then cast
		// straight to the enum.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RigidbodyType2D o = (UnityEngine.RigidbodyType2D)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
