/*
 * Exposes CoreFoundation.Profiler to Lua as the static table Profiler with three functions. Each
 * checks for an exact argument count and then forwards the call. They are plain functions, not
 * methods, so arguments start at stack index 1 and nothing is returned to Lua.
 */
using System;
using LuaInterface;

public class CoreFoundation_ProfilerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Profiler");
		L.RegFunction("BeginSample", BeginSample);
		L.RegFunction("BeginSampleObject", BeginSampleObject);
		L.RegFunction("EndSample", EndSample);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginSample(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			CoreFoundation.Profiler.BeginSample(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginSampleObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument must be a UnityEngine.Object, or CheckObject fails.
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			CoreFoundation.Profiler.BeginSampleObject(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EndSample(IntPtr L)
	{
		try
		{
			// Passing any argument makes the count check fail.
			ToLua.CheckArgsCount(L, 0);
			CoreFoundation.Profiler.EndSample();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
