/*
 * Exposes a single tween call to Lua under the SafeDoTween table. It chooses between two DOScale
 * overloads by the type of the second argument and pushes the resulting Tweener back to the
 * script.
 */
using System;
using LuaInterface;

public class GameWorld_Misc_SafeDoTweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SafeDoTween");
		L.RegFunction("DOScale", DOScale);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DOScale(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Transform, float>(L, 1))
			{
				// TypeChecker has already confirmed slots 1 and 2, so the unchecked ToObject and
				// lua_tonumber reads are enough. Slot 3 was not covered and is still checked.
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.ToObject(L, 1);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = GameWorld.Misc.SafeDoTween.DOScale(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Transform, UnityEngine.Vector3>(L, 1))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.ToObject(L, 1);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = GameWorld.Misc.SafeDoTween.DOScale(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameWorld.Misc.SafeDoTween.DOScale");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
