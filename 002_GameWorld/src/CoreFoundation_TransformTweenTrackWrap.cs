/*
 * Exposes CoreFoundation.TransformTweenTrack to Lua as a TrackAsset subclass with a zero-argument
 * New, CreateTrackMixer, Unity-object equality and tostring. Each callback reads its arguments by
 * stack position, pushes its result and turns exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class CoreFoundation_TransformTweenTrackWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CoreFoundation.TransformTweenTrack), typeof(UnityEngine.Timeline.TrackAsset));
		L.RegFunction("CreateTrackMixer", CreateTrackMixer);
		L.RegFunction("New", _CreateCoreFoundation_TransformTweenTrack);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCoreFoundation_TransformTweenTrack(IntPtr L)
	{
		try
		{
			// Any argument makes New fail: TransformTweenTrack.New() works, but
			// TransformTweenTrack.New(0) raises the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CoreFoundation.TransformTweenTrack obj = new CoreFoundation.TransformTweenTrack();
				ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CoreFoundation.TransformTweenTrack.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateTrackMixer(IntPtr L)
	{
		try
		{
			// The slots hold self, the graph, the GameObject and a number. The number is truncated
			// to int, so 4.7 is passed as 4.
			ToLua.CheckArgsCount(L, 4);
			CoreFoundation.TransformTweenTrack obj = (CoreFoundation.TransformTweenTrack)ToLua.CheckObject<CoreFoundation.TransformTweenTrack>(L, 1);
			UnityEngine.Playables.PlayableGraph arg0 = (UnityEngine.Playables.PlayableGraph)ToLua.CheckObject(L, 2, typeof(UnityEngine.Playables.PlayableGraph));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Playables.Playable o = obj.CreateTrackMixer(arg0, arg1, arg2);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so references to the same Unity object compare equal
			// and a destroyed object equals null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
