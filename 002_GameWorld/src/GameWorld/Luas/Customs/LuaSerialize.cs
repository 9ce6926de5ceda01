/*
 * Lets Lua scripts turn a value into JSON text and parse JSON text back into Lua values. Init
 * installs two C functions in a global table. Serialize walks its argument on the Lua stack
 * through Write, which recurses into WriteTable for tables. Deserialize parses with LitJson and
 * rebuilds Lua values through Push. Both entry points turn any C# exception into a Lua error
 * through toluaL_exception. Number keys come back as string keys, because Push sets every object
 * key with lua_pushstring: {[5]="a"} serializes to {"5":"a"} and returns with key "5".
 */
using LuaInterface;
using System;
using LitJson;

namespace GameWorld.Luas.Customs {
    /// <summary>
    /// Lua values to JSON text and back, so scripts can keep a table as a string: the global table
    /// LuaSerialize with Serialize(value) and Deserialize(text).
    /// </summary>
    public static class LuaSerialize {
        /// <summary>
        /// Reuses an existing LuaSerialize global table or creates one, then sets its Serialize and
        /// Deserialize fields, so a second call only rebinds the two functions and keeps any other
        /// fields.
        /// </summary>
        public static void Init(LuaState state)
        {
            IntPtr L = state.GetL();
            LuaDLL.lua_getglobal(L, "LuaSerialize");
            // A missing global or a non-table value is popped and replaced by a new empty table,
            // which is fetched again so the table sits on top of the stack in both cases.
            if (!LuaDLL.lua_istable(L, -1))
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_pushstring(L, "LuaSerialize");
                LuaDLL.lua_newtable(L);
                // The key and the new table sit at -2 and -1, and LUA_GLOBALSINDEX addresses the
                // globals table for the raw store, which pops both.
                LuaDLL.lua_rawset(L, LUA_GLOBALSINDEX);
                LuaDLL.lua_getglobal(L, "LuaSerialize");
            }

            LuaDLL.lua_pushstring(L, "Serialize");
            LuaDLL.lua_pushcfunction(L, Serialize);
            // With the table at -3 below the key and the function, rawset stores the pair and pops
            // both, leaving the table on top for the next field.
            LuaDLL.lua_rawset(L, -3);

            LuaDLL.lua_pushstring(L, "Deserialize");
            LuaDLL.lua_pushcfunction(L, Deserialize);
            LuaDLL.lua_rawset(L, -3);

            // Pops the table, leaving the stack as it was on entry.
            LuaDLL.lua_pop(L, 1);
        }
        /// <summary>
        /// Pseudo-index of the globals table, used only by the rawset in Init.
        /// </summary>
        private static int LUA_GLOBALSINDEX = -10002;
        /// <summary>
        /// Nesting deeper than this is taken for a table that contains itself.
        /// </summary>
        private const int MaxDepth = 64;

        /// <summary>
        /// Expects exactly one argument and returns one string. An unsupported value, an
        /// unsupported key or too deep nesting throws inside Write and comes back to the script as
        /// a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Serialize(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                JsonWriter writer = new JsonWriter();
                Write(L, 1, writer, 0);
                LuaDLL.lua_pushstring(L, writer.ToString());
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Expects one string argument and returns one Lua value. Malformed JSON makes JsonMapper
        /// throw, which becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Deserialize(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                string text = ToLua.CheckString(L, 1);
                Push(L, JsonMapper.ToObject(text));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Whole numbers are written as integers. A table whose keys are exactly 1..n becomes an
        /// array, any other table an object keyed by the keys' text.
        /// </summary>
        static void Write(IntPtr L, int idx, JsonWriter writer, int depth)
        {
            // idx must be an absolute stack index, as every caller passes 1 or lua_gettop, because
            // WriteTable pushes keys and values that would shift a relative index.
            switch (LuaDLL.lua_type(L, idx))
            {
                case LuaTypes.LUA_TNIL:
                    writer.Write((string)null);
                    break;
                case LuaTypes.LUA_TBOOLEAN:
                    writer.Write(LuaDLL.lua_toboolean(L, idx));
                    break;
                case LuaTypes.LUA_TNUMBER:
                    double d = LuaDLL.lua_tonumber(L, idx);
                    // Whole values under 9e15 in magnitude are written as integers: 3.0 becomes 3,
                    // while 2.5, 1e16 and infinity stay doubles. NaN fails the first test because
                    // it never equals itself.
                    if (d == Math.Floor(d) && Math.Abs(d) < 9e15)
                    {
                        writer.Write((long)d);
                    }
                    else
                    {
                        writer.Write(d);
                    }
                    break;
                case LuaTypes.LUA_TSTRING:
                    writer.Write(ToLua.ToString(L, idx));
                    break;
                case LuaTypes.LUA_TTABLE:
                    // depth counts the tables above this one, starting at 0 for the argument, so
                    // 64 nested levels of tables are written and a table at a 65th level throws.
                    if (depth >= MaxDepth)
                    {
                        throw new Exception("LuaSerialize: table nested too deep");
                    }
                    WriteTable(L, idx, writer, depth);
                    break;
                default:
                    throw new Exception("LuaSerialize: cannot serialize a " + LuaDLL.lua_type(L, idx));
            }
        }

        static void WriteTable(IntPtr L, int idx, JsonWriter writer, int depth)
        {
            // Reserves room for the key and value that lua_next leaves on the stack. Each nested
            // level checks again for itself.
            LuaDLL.lua_checkstack(L, 3);
            int count = 0;
            int max = 0;
            bool isArray = true;
            LuaDLL.lua_pushnil(L);
            // The first pass only classifies the keys. Each value is popped at once, so the key
            // stays for the next lua_next, and a key that is not a number counts as 0, which marks
            // the table as an object.
            while (LuaDLL.lua_next(L, idx) != 0)
            {
                count++;
                double k = LuaDLL.lua_type(L, -2) == LuaTypes.LUA_TNUMBER ? LuaDLL.lua_tonumber(L, -2) : 0;
                if (k >= 1 && k == Math.Floor(k))
                {
                    max = Math.Max(max, (int)k);
                }
                else
                {
                    isArray = false;
                }
                LuaDLL.lua_pop(L, 1);
            }
            // Keys 1,2,3 give count 3 and max 3, so the table is an array. Keys 1 and 3 give count
            // 2 and max 3, so it is an object. An empty table has count 0 and is written as {}.
            if (isArray && count > 0 && max == count)
            {
                writer.WriteArrayStart();
                for (int i = 1; i <= count; i++)
                {
                    // Elements are read by raw index in the order 1..count, pushed to the top,
                    // written from that absolute index and popped.
                    LuaDLL.lua_rawgeti(L, idx, i);
                    Write(L, LuaDLL.lua_gettop(L), writer, depth + 1);
                    LuaDLL.lua_pop(L, 1);
                }
                writer.WriteArrayEnd();
                return;
            }
            writer.WriteObjectStart();
            // The second pass writes each pair in lua_next order, so property order follows the
            // table's traversal order.
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, idx) != 0)
            {
                // A number key is read as a number: converting it in place would break lua_next.
                LuaTypes keyType = LuaDLL.lua_type(L, -2);
                if (keyType == LuaTypes.LUA_TSTRING)
                {
                    writer.WritePropertyName(ToLua.ToString(L, -2));
                }
                else if (keyType == LuaTypes.LUA_TNUMBER)
                {
                    // The invariant culture keeps the text the same on any locale, so 2.5 gives
                    // "2.5" and 3 gives "3".
                    writer.WritePropertyName(LuaDLL.lua_tonumber(L, -2).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    // Boolean, table and other key types have no property-name form and throw.
                    throw new Exception("LuaSerialize: cannot serialize a " + keyType + " key");
                }
                // The value is on top, above the key, and popping it leaves the key for lua_next.
                Write(L, LuaDLL.lua_gettop(L), writer, depth + 1);
                LuaDLL.lua_pop(L, 1);
            }
            writer.WriteObjectEnd();
        }

        /// <summary>
        /// Pushes exactly one Lua value for data and builds tables depth first. Each table stays on
        /// top while its children are pushed and stored into it.
        /// </summary>
        static void Push(IntPtr L, JsonData data)
        {
            LuaDLL.lua_checkstack(L, 3);
            // A null entry pushes nil, so the rawset or rawseti that follows leaves that key
            // absent from its table.
            if (data == null)
            {
                LuaDLL.lua_pushnil(L);
            }
            else if (data.IsObject)
            {
                LuaDLL.lua_newtable(L);
                foreach (string key in data.Keys)
                {
                    LuaDLL.lua_pushstring(L, key);
                    Push(L, data[key]);
                    // The table is at -3 below the key and the value, and rawset pops both.
                    LuaDLL.lua_rawset(L, -3);
                }
            }
            else if (data.IsArray)
            {
                LuaDLL.lua_newtable(L);
                for (int i = 0; i < data.Count; i++)
                {
                    Push(L, data[i]);
                    // JSON index i goes to Lua index i + 1, so [10, 20] becomes a table with 10 at
                    // key 1 and 20 at key 2.
                    LuaDLL.lua_rawseti(L, -2, i + 1);
                }
            }
            else if (data.IsString)
            {
                LuaDLL.lua_pushstring(L, (string)data);
            }
            else if (data.IsBoolean)
            {
                LuaDLL.lua_pushboolean(L, (bool)data);
            }
            else if (data.IsInt)
            {
                // Int and long values are pushed as Lua integers, and any remaining kind is read
                // as a double.
                LuaDLL.lua_pushinteger(L, (int)data);
            }
            else if (data.IsLong)
            {
                LuaDLL.lua_pushinteger(L, (long)data);
            }
            else
            {
                LuaDLL.lua_pushnumber(L, (double)data);
            }
        }
    }
}
