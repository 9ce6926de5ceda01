/*
 * Exposes the scene proxy to Lua as a table named Scene. It covers terrain picking, parenting an
 * object under a named node, and access to the main camera and the current scene root. Each
 * callback checks the exact argument count, converts the arguments, calls the matching SceneProxy
 * method and pushes at most one result. Exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class GameWorld_Luas_Proxies_SceneWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Scene");
		L.RegFunction("PickTerrainY", PickTerrainY);
		L.RegFunction("PickTerrainPos", PickTerrainPos);
		L.RegFunction("AddObjectToNode", AddObjectToNode);
		L.RegFunction("GetMainCamera", GetMainCamera);
		L.RegFunction("getCurSceneRoot", getCurSceneRoot);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PickTerrainY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The Lua double narrows to float before the terrain query, so very precise inputs
			// lose digits.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float o = GameWorld.Luas.Proxies.SceneProxy.PickTerrainY(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PickTerrainPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A Vector3 goes in and a Vector2 comes back, pushed as a single Lua value.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
			UnityEngine.Vector2 o = GameWorld.Luas.Proxies.SceneProxy.PickTerrainPos(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddObjectToNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The node name can be any string, but slot 2 must hold a GameObject or the call
			// raises a Lua error.
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			GameWorld.Luas.Proxies.SceneProxy.AddObjectToNode(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMainCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.Camera o = GameWorld.Luas.Proxies.SceneProxy.GetMainCamera();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getCurSceneRoot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			CoreFoundation.Managers.SceneRoot o = GameWorld.Luas.Proxies.SceneProxy.getCurSceneRoot();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
