using System;
using LuaInterface;

public class UnityEngine_Playables_DataStreamTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Playables.DataStreamType));
		L.RegVar("Animation", get_Animation, null);
		L.RegVar("Audio", get_Audio, null);
		L.RegVar("Texture", get_Texture, null);
		L.RegVar("None", get_None, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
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
	static int get_Animation(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DataStreamType.Animation);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Audio(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DataStreamType.Audio);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Texture(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DataStreamType.Texture);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.DataStreamType.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Playables.DataStreamType o = (UnityEngine.Playables.DataStreamType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
