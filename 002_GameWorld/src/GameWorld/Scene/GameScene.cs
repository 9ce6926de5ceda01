/*
 * Bridges C# scene events to global Lua functions. Init caches the update, shutdown and pause
 * handlers, and touch handlers are looked up by name on first use and kept in a cache. Every call
 * uses the BeginPCall, Push, PCall, EndPCall sequence. Init must run before Update. Shutdown
 * disposes the cached touch functions and the shutdown handler.
 */
using UnityEngine;
using System.Collections.Generic;

using LauncherManager;
using CoreFoundation.Datas;
using CoreFoundation.Managers;
using CoreFoundation.Helpers;

namespace GameWorld.Scene
{
    public static class GameScene
    {
        private static LuaInterface.LuaFunction luaFuncUpdate = null;
        private static LuaInterface.LuaFunction luaFuncShutdown = null;
        private static LuaInterface.LuaFunction luaFuncOnApplicationPause = null;


        public static void Init()
        {
            luaFuncUpdate = LuaInterface.Lua.GetFunction("OnUpdate");
            luaFuncShutdown = LuaInterface.Lua.GetFunction("OnShutdown");
            luaFuncOnApplicationPause = LuaInterface.Lua.GetFunction("OnApplicationPause");
        }


        /// <summary>
        /// Keyed by the hash of the name. A failed lookup caches null as well, so a missing handler
        /// is looked up only once.
        /// </summary>
        static Dictionary<int, LuaInterface.LuaFunction> touchLuaFuncs = new Dictionary<int, LuaInterface.LuaFunction>();
        private static LuaInterface.LuaFunction GetLuaFunc(string name)
        {
            LuaInterface.LuaFunction func = null;
            int h = name.GetHashCode();
            if (!touchLuaFuncs.TryGetValue(h, out func))
            {
                func = LuaInterface.Lua.GetFunction(name);
                touchLuaFuncs[h] = func;
            }
            return func;
        }
        public static void OnTouch(string callName, Vector3 pos, Vector3 screenPos)
        {
            LuaInterface.LuaFunction func = GetLuaFunc(callName);
            // A callName with no matching Lua function is silently ignored.
            if (func == null) return;
            func.BeginPCall();
            func.Push(pos);
            func.Push(screenPos);
            func.PCall();
            func.EndPCall();
        }

        public static void Update()
        {
            CoreFoundation.Profiler.BeginSample("CallLua");
            // There is no null check, so Init must have run and found OnUpdate.
            luaFuncUpdate.BeginPCall();
            luaFuncUpdate.PCall();
            luaFuncUpdate.EndPCall();
            CoreFoundation.Profiler.EndSample();
        }

        public static void Shutdown()
        {
            // The touch functions belong to the Lua state that goes down with the scene.
            foreach (var func in touchLuaFuncs.Values)
            {
                if (func != null) func.Dispose();
            }
            touchLuaFuncs.Clear();
            // The touch cache is cleared even when there is no shutdown handler.
            if (luaFuncShutdown == null) return;

			luaFuncShutdown.BeginPCall();
			luaFuncShutdown.PCall();
			luaFuncShutdown.EndPCall();
            // Released with its Lua state, so a later Shutdown before the next Init calls nothing.
            luaFuncShutdown.Dispose();
            luaFuncShutdown = null;
        }


        public static void OnApplicationPause(bool paused)
        {
            // A missing OnApplicationPause handler makes pause events a no-op.
            if (luaFuncOnApplicationPause == null) return;
            luaFuncOnApplicationPause.BeginPCall();
            luaFuncOnApplicationPause.Push(paused);
            luaFuncOnApplicationPause.PCall();
            luaFuncOnApplicationPause.EndPCall();
        }
    }
}
