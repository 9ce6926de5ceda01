/*
 * Installs a global Lua table named Util holding six C# functions that scripts call for object
 * liveness checks, type checks, elapsed time and Lua memory size. luaopen_Util reuses an existing
 * Util table or creates one, so entries Lua code already put under Util stay in place. Each
 * exported function follows the LuaCSFunction convention. It reads its arguments from the Lua
 * stack, pushes one result and returns 1. Any C# exception is turned into a Lua error through
 * toluaL_exception.
 */
using LuaInterface;
using System;
using UnityEngine;
using LauncherManager.Helpers;

namespace GameWorld.Luas.Customs {
    public static class LuaUtility {
        public static void Init(LuaState state)
        {
            // A mismatch is only logged. Execution continues, and the functions are installed into
            // Lua.lua, not into the state that was passed in.
            if (state != Lua.lua){
                LauncherManager.LLog.Log.Exception(new Exception("lua state not correct!"));
            }
            luaopen_Util(Lua.lua.GetL());
        }
        /// <summary>
        /// Pseudo-index for the globals table, used with lua_rawset so Util is assigned without
        /// invoking metamethods on the globals.
        /// </summary>
        private static int LUA_GLOBALSINDEX = -10002;
        private static int luaopen_Util(IntPtr L)
        {
            // Leaves the current global Util on top of the stack, or nil if it has never been set.
            LuaDLL.lua_getglobal(L, "Util");   //第一个参数为：lua文件导出的类名
            //判断是否存在，不存在则在注册新的模块,然后再次获取
            if (!LuaDLL.lua_istable(L, -1))
            {
                // The non-table value is popped first, then the key and a new table are pushed.
                // lua_rawset on the globals pops both, so the second getglobal leaves exactly one
                // item, the Util table.
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_pushstring(L, "Util");                  //第一个参数为：lua文件导出的类名
                LuaDLL.lua_newtable(L);

                LuaDLL.lua_rawset(L, LUA_GLOBALSINDEX);
                LuaDLL.lua_getglobal(L, "Util");      //第一个参数为：lua文件导出的类名
            }

            // Each key/function pair is pushed above the table, and lua_rawset(L, -3) stores it in
            // the table at -3 and pops the pair. The table therefore stays on top for the next
            // pair, and an existing entry with the same key is overwritten.
            LuaDLL.lua_pushstring(L, "IsValideObject");
            LuaDLL.lua_pushcfunction(L, IsValideObject);
            LuaDLL.lua_rawset(L, -3);

            LuaDLL.lua_pushstring(L, "IsValideUObject");
            LuaDLL.lua_pushcfunction(L, IsValideUObject);
            LuaDLL.lua_rawset(L, -3);

            LuaDLL.lua_pushstring(L, "GetType");
            LuaDLL.lua_pushcfunction(L, GetType);
            LuaDLL.lua_rawset(L, -3);

            LuaDLL.lua_pushstring(L, "IsType");
            LuaDLL.lua_pushcfunction(L, IsType);
            LuaDLL.lua_rawset(L, -3);

            LuaDLL.lua_pushstring(L, "GetTime");
            LuaDLL.lua_pushcfunction(L, GetTime);
            LuaDLL.lua_rawset(L, -3);

            LuaDLL.lua_pushstring(L, "GetLuaGCSize");
            LuaDLL.lua_pushcfunction(L, GetLuaGCSize);
            LuaDLL.lua_rawset(L, -3);



            // Pops the Util table so the stack ends as it began; Init ignores the returned 1.
            LuaDLL.lua_pop(L, 1);
            return 1;
        }

        /// <summary>
        /// Pushes true only for a live UnityEngine.Object of any subclass. nil, a destroyed object
        /// or a plain Lua value such as a number gives false. A wrapped .NET object that is not a
        /// Unity object fails the cast inside CheckUnityObject and surfaces as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsValideObject(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                UnityEngine.Object obj = CheckUnityObject(L, 1, typeof(UnityEngine.Object));
                bool ret = false;
                if (obj != null)
                {
                    ret = true;
                }
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Returns one of three values. 1 means a live Unity object, and 0 means one whose native
        /// side has been destroyed. -1 means anything that is not a Unity object, including nil and
        /// ordinary .NET objects.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsValideUObject(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                object obj = GetObject(L, 1);
                int result = 0;
                if (obj is UnityEngine.Object)
                {
                    // The cast makes Unity's overloaded equality run; comparing as a plain object
                    // would only test for a real null reference.
                    if (((UnityEngine.Object)obj) == null)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else
                {
                    result = -1;
                }
                LuaDLL.lua_pushinteger(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }


        /// <summary>
        /// Pushes the runtime type's short Name, without namespace or generic arguments, so a
        /// List&lt;string&gt; gives "List`1". A nil argument raises a Lua error instead of
        /// returning.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetType(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                object obj = ToLua.ToVarObject(L, 1);
                if (obj == null)
                {
                    throw new Exception("lua Util.GetType value is null!");
                }
                LuaDLL.lua_pushstring(L, obj.GetType().Name);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }


        /// <summary>
        /// Returns 0 when the object's own type name equals the given name and 1 when a base class
        /// has that name. It returns -1 otherwise. For example, with class B deriving from A,
        /// passing a B and "A" fails the first check, then finds A on the first step up and pushes
        /// 1. Interfaces are never examined.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsType(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 2);
                object obj = ToLua.ToVarObject(L, 1);
                if (obj == null)
                {
                    throw new Exception("lua Util.IsType object value is null!");
                }
                string name = ToLua.ToString(L, 2);
                if (name == null)
                {
                    throw new Exception("lua Util.IsType name value is null!");
                }
                int result = -1;
                string typeName = obj.GetType().Name;
                // Only short names are compared, so types with the same name in different
                // namespaces count as a match.
                if (typeName == name)
                {
                    result = 0;
                }
                else
                {
                    Type baseType = obj.GetType().BaseType;
                    // Walks up to System.Object, whose BaseType is null and ends the loop.
                    while (null != baseType)
                    {
                        if (baseType.Name == name)
                        {
                            result = 1;
                            break;
                        }
                        baseType = baseType.BaseType;
                    }
                }
                LuaDLL.lua_pushinteger(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Resolves the stack slot to a live Unity object that is the given type or a subclass of
        /// it. Nil, a plain Lua value, a destroyed object and a live object of an unrelated type
        /// all give null. A wrapped .NET object that is not a Unity object throws on the cast
        /// instead.
        /// </summary>
        public static UnityEngine.Object CheckUnityObject(IntPtr L, int stackPos, Type type)
        {
            // tolua_rawnetobj gives -1 when the slot does not hold tolua userdata for a .NET
            // object; otherwise it is the key used to look the object up in the translator.
            int udata = LuaDLL.tolua_rawnetobj(L, stackPos);
            object obj = null;
            if (udata != -1)
            {
                ObjectTranslator translator = ObjectTranslator.Get(L);
                obj = translator.GetObject(udata);
                if (obj != null)
                {
                    UnityEngine.Object ret = (UnityEngine.Object)obj;
                    if (ret == null)//已经被释放
                    {
                        return null;
                    }
                    Type objType = ((object)ret).GetType();
                    if (type == objType || objType.IsSubclassOf(type))
                    {
                        return ret;
                    }
                }
                return null;
            }
            else if (LuaDLL.lua_isnil(L, stackPos))
            {
                return null;
            }
            return null;
        }
        /// <summary>
        /// Returns the .NET object behind tolua userdata with no type or liveness check, so a
        /// destroyed Unity object is still returned. Every other Lua value, nil included, gives
        /// null.
        /// </summary>
        public static object GetObject(IntPtr L, int stackPos)
        {
            int udata = LuaDLL.tolua_rawnetobj(L, stackPos);
            object obj = null;
            if (udata != -1)
            {
                ObjectTranslator translator = ObjectTranslator.Get(L);
                obj = translator.GetObject(udata);
                return obj;
            }
            else if (LuaDLL.lua_isnil(L, stackPos))
            {
                return null;
            }
            return null;
        }



        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetTime(IntPtr L)
        {
            try
            {
                // Ticks are turned into milliseconds, offset by CoreUtility.BeginTime and divided
                // by 1000. With a difference of 2500 ms, Lua receives 2.5.
                TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);
                double curTick = ts.TotalMilliseconds - CoreUtility.BeginTime;
                curTick /= 1000.0f;
                LuaDLL.lua_pushnumber(L, curTick);
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetLuaGCSize(IntPtr L)
        {
            try
            {
                // LUA_GCCOUNT reports kilobytes in use, so dividing by 1024 yields megabytes; for
                // example, 3072 becomes 3.0.
                double size = Lua.lua.LuaGC(LuaGCOptions.LUA_GCCOUNT, 0);
                size /= 1024;
                LuaDLL.lua_pushnumber(L, size);
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
            return 1;
        }
    }
}
