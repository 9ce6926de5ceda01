// Stand-in for ToLua's LuaDLL (LuaInterface): the Lua C API calls the bindings make, over KeraLua (Lua 5.4). Checks throw LuaException in C#; errors go back to Lua as a marker that the Lua-side wrapper of each C# function raises.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public static class LuaDLL
    {
        internal const int LUA_REGISTRYINDEX = -1001000;
        // The Lua 5.1 pseudo-index of the globals table, which the callers still pass.
        const int LUA_GLOBALSINDEX = -10002;
        const int MAGIC = 0x746F6C75;

        internal static KeraLua.Lua S(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L)
        {
            return S(L).GetTop();
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return S(L).ToNumber(idx);
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            double? d = S(L).ToNumberX(idx);
            if (d == null)
            {
                throw new LuaException(ArgError(L, idx, "number"));
            }
            return d.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            if (S(L).Type(idx) != LuaType.Boolean)
            {
                throw new LuaException(ArgError(L, idx, "boolean"));
            }
            return S(L).ToBoolean(idx);
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return S(L).Type(idx) == LuaType.Nil;
        }

        public static bool lua_istable(IntPtr L, int idx)
        {
            return S(L).Type(idx) == LuaType.Table;
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            S(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            S(L).PushNumber(value);
        }

        public static void lua_pushinteger(IntPtr L, long value)
        {
            S(L).PushInteger(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            if (value == null)
            {
                S(L).PushNil();
            }
            else
            {
                S(L).PushBuffer(Encoding.UTF8.GetBytes(value));
            }
        }

        /// <summary>Pushes the C# function wrapped in a Lua closure that raises its error marker.</summary>
        public static void lua_pushcfunction(IntPtr L, LuaCSFunction func)
        {
            LuaState.Get(L).PushWrapped(L, func);
        }

        public static void lua_getglobal(IntPtr L, string name)
        {
            KeraLua.Lua l = S(L);
            l.PushGlobalTable();
            lua_pushstring(L, name);
            l.RawGet(-2);
            l.Remove(-2);
        }

        public static void lua_newtable(IntPtr L)
        {
            S(L).NewTable();
        }

        public static void lua_rawset(IntPtr L, int idx)
        {
            KeraLua.Lua l = S(L);
            if (idx == LUA_GLOBALSINDEX)
            {
                l.PushGlobalTable();
                l.Insert(-3);
                l.RawSet(-3);
                l.Pop(1);
                return;
            }
            l.RawSet(idx);
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)S(L).Type(idx);
        }

        public static int lua_next(IntPtr L, int idx)
        {
            return S(L).Next(idx) ? 1 : 0;
        }

        public static void lua_pushnil(IntPtr L)
        {
            S(L).PushNil();
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return S(L).ToBoolean(idx);
        }

        public static void lua_rawseti(IntPtr L, int idx, int n)
        {
            S(L).RawSetInteger(idx, n);
        }

        public static void lua_rawgeti(IntPtr L, int idx, int n)
        {
            S(L).RawGetInteger(idx, n);
        }

        public static bool lua_checkstack(IntPtr L, int n)
        {
            return S(L).CheckStack(n);
        }

        public static void lua_pop(IntPtr L, int n)
        {
            S(L).Pop(n);
        }

        /// <summary>Leaves the error marker and the message for the Lua-side wrapper to raise.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            return LuaState.Get(L).PushError(L, message);
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, Message(e));
        }

        public static int toluaL_exception(IntPtr L, Exception e, object obj, string message)
        {
            if (obj == null && message != null)
            {
                return luaL_throw(L, message);
            }
            return luaL_throw(L, Message(e));
        }

        /// <summary>The object id a ToLua userdata holds, or -1 for any other value.</summary>
        public static int tolua_rawnetobj(IntPtr L, int idx)
        {
            KeraLua.Lua l = S(L);
            if (l.Type(idx) != LuaType.UserData || l.RawLen(idx) != 8)
            {
                return -1;
            }
            IntPtr p = l.ToUserData(idx);
            if (Marshal.ReadInt32(p) != MAGIC)
            {
                return -1;
            }
            return Marshal.ReadInt32(p, 4);
        }

        internal static void WriteObjectId(IntPtr p, int id)
        {
            Marshal.WriteInt32(p, MAGIC);
            Marshal.WriteInt32(p, 4, id);
        }

        internal static string lua_tostring(IntPtr L, int idx)
        {
            KeraLua.Lua l = S(L);
            LuaType t = l.Type(idx);
            if (t != LuaType.String && t != LuaType.Number)
            {
                return null;
            }
            byte[] bytes = l.ToBuffer(idx, false);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        internal static string TypeNameAt(IntPtr L, int idx)
        {
            KeraLua.Lua l = S(L);
            LuaType t = l.Type(idx);
            if (t == LuaType.UserData)
            {
                int id = tolua_rawnetobj(L, idx);
                object o = id >= 0 ? ObjectTranslator.Get(L).GetObject(id) : null;
                if (o != null)
                {
                    return LuaMisc.GetTypeName(o.GetType());
                }
            }
            return l.TypeName(t);
        }

        internal static string ArgError(IntPtr L, int idx, string expected)
        {
            return string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, TypeNameAt(L, idx));
        }

        static string Message(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            if (e is LuaException)
            {
                return e.Message;
            }
            return e.GetType().Name + ": " + e.Message;
        }
    }
}
