/*
 * Exposes a scale tween to Lua by two routes. The first adds a DOScale method to the Transform
 * class through the LuaState module API. The second adds a DOScale function to a global table
 * named DOTweenHelper, built with raw Lua stack calls. Both routes call the same DOScale, which
 * checks the argument count and types, hands the work to SafeDoTween and pushes the resulting
 * Tweener back to Lua. BeginClass leaves the table on the stack, RegFunction writes into it and
 * EndClass pops it, so they must be called in that order.
 */
using DG.Tweening;
using LuaInterface;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GameWorld.Luas.Customs
{
    public static class DOTweenHelp
    {
        /// <summary>
        /// 帮助lua层对DOTween相关处理
        /// </summary>
        public static void Init(LuaState state)
        {
            state.BeginModule(null);
            state.BeginClass(typeof(Transform), typeof(Component));
            state.RegFunction("DOScale", new LuaCSFunction(DOScale));
            state.EndClass();
            state.EndModule();

            // The second registration works on the raw state taken from Lua.lua, so Init needs
            // that state to exist before it runs.
            IntPtr L = Lua.lua.GetL();
            BeginClass(L, "DOTweenHelper");
            RegFunction(L, "DOScale", new LuaCSFunction(DOScale));
            EndClass(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int DOScale(IntPtr L)
        {
            try
            {
                int count = LuaDLL.lua_gettop(L);

                // Argument 1 is the Transform. A Vector3 end value scales each axis separately,
                // while a number end value (next branch) is used for all three axes.
                if (count == 3 && TypeChecker.CheckTypes<Vector3, Single>(L, 2))
                {
                    Transform target = (Transform)ToLua.CheckObject<Transform>(L, 1);
                    Vector3 endValue = ToLua.ToVector3(L, 2);
                    float duration = (float)LuaDLL.lua_tonumber(L, 3);
                    DG.Tweening.Tweener o = GameWorld.Misc.SafeDoTween.DOScale(target, endValue, duration);
                    ToLua.PushObject(L, o);
                    return 1;
                }
                else if (count == 3 && TypeChecker.CheckTypes<Single, Single>(L, 2))
                {
                    Transform target = (Transform)ToLua.CheckObject<Transform>(L, 1);
                    float endValue = (float)LuaDLL.lua_tonumber(L, 2);
                    float duration = (float)LuaDLL.lua_tonumber(L, 3);
                    DG.Tweening.Tweener o = GameWorld.Misc.SafeDoTween.DOScale(target, endValue, duration);
                    ToLua.PushObject(L, o);
                    return 1;
                }
                else
                {
                    // Any other shape of call, such as two arguments or a string end value, raises
                    // a Lua error with this message.
                    return LuaDLL.luaL_throw(L, "invalid arguments to method: DOTweenHelp.DOScale");
                }
            }
            catch (Exception e)
            {
                // A C# exception thrown by the tween code is turned into a Lua error here.
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Used as the globals pseudo-index for lua_rawset, so the new table is stored as a global
        /// under the class name.
        /// </summary>
        private static int LUA_GLOBALSINDEX = -10002;
        static void BeginClass(IntPtr L, string name)
        {
            LuaDLL.lua_getglobal(L, name);

            // If the global is missing or is not a table, it is replaced by a fresh table and
            // fetched again, so a table is on top of the stack either way.
            if (!LuaDLL.lua_istable(L, -1))
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_pushstring(L, name);
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_rawset(L, LUA_GLOBALSINDEX);
                LuaDLL.lua_getglobal(L, name);
            }
        }
        static void EndClass(IntPtr L)
        {
            LuaDLL.lua_pop(L, 1);
        }

        static void RegFunction(IntPtr L, string name, LuaCSFunction func)
        {
            // lua_rawset pops the key and the value, so the table stays on top for further
            // registrations and for EndClass's pop.
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushcfunction(L, func);
            LuaDLL.lua_rawset(L, -3);             //t[k] = v， -3 is table, k is function name, v是closure，
        }
    }
}
