/*
 * Installs 32-bit bit operations as functions in the Lua global table bit, and creates the table
 * when it is missing. Each operation reads its arguments through ToBit, which wraps any number
 * into a signed 32-bit int. It then computes with C# int or uint arithmetic and pushes one integer
 * through Push. Every entry point passes exceptions to toluaL_exception, so a bad argument becomes
 * a Lua error instead of leaving the callback. Init must run on the state before scripts call bit.
 */
using LuaInterface;
using System;

namespace GameWorld.Luas.Customs {
    /// <summary>
    /// 32-bit bit operations for scripts, as the global table bit: tobit, tohex, bnot, band, bor,
    /// bxor, lshift, rshift, arshift, rol, ror, bswap. Numbers are taken modulo 2^32 and results
    /// are signed 32-bit, so bit.lshift(1, 31) is -2147483648.
    /// </summary>
    public static class LuaBitOp32 {
        public static void Init(LuaState state)
        {
            IntPtr L = state.GetL();
            // An existing bit table is reused, so these functions replace any entries of the same
            // name in it.
            LuaDLL.lua_getglobal(L, "bit");
            if (!LuaDLL.lua_istable(L, -1))
            {
                // Pops the value that is not a table, creates a new table and stores it as the
                // global bit, then fetches it again so the table is on top for the registrations.
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_pushstring(L, "bit");
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_rawset(L, LUA_GLOBALSINDEX);
                LuaDLL.lua_getglobal(L, "bit");
            }
            RegFunction(L, "tobit", tobit);
            RegFunction(L, "tohex", tohex);
            RegFunction(L, "bnot", bnot);
            RegFunction(L, "band", band);
            RegFunction(L, "bor", bor);
            RegFunction(L, "bxor", bxor);
            RegFunction(L, "lshift", lshift);
            RegFunction(L, "rshift", rshift);
            RegFunction(L, "arshift", arshift);
            RegFunction(L, "rol", rol);
            RegFunction(L, "ror", ror);
            RegFunction(L, "bswap", bswap);
            // Pops the table, leaving the stack as it was before Init.
            LuaDLL.lua_pop(L, 1);
        }
        private static int LUA_GLOBALSINDEX = -10002;

        static void RegFunction(IntPtr L, string name, LuaCSFunction func)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushcfunction(L, func);
            // The stack holds table, name and function, so -3 is the table; rawset pops name and
            // function and leaves the table for the next call.
            LuaDLL.lua_rawset(L, -3);
        }

        /// <summary>
        /// The argument at idx as a 32-bit value: the fraction is dropped and the rest wraps, so
        /// 0xffffffff gives -1.
        /// </summary>
        static int ToBit(IntPtr L, int idx)
        {
            // Raises a Lua error when the argument is missing or not a number.
            double d = LuaDLL.luaL_checknumber(L, idx);
            // The remainder keeps the sign of d and stays below 2^32 in size, so the long cast
            // fits and the int cast keeps the low 32 bits: 2.7 gives 2, -1 gives -1 and 4294967297
            // gives 1.
            return unchecked((int)(long)(d % 4294967296.0));
        }

        static int Push(IntPtr L, int value)
        {
            LuaDLL.lua_pushinteger(L, value);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int tobit(IntPtr L)
        {
            try
            {
                return Push(L, ToBit(L, 1));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// n digits (8 by default), upper case when n is negative: tohex(255) is "000000ff".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int tohex(IntPtr L)
        {
            try
            {
                uint x = unchecked((uint)ToBit(L, 1));
                // The optional width is wrapped the same way as the value.
                int n = LuaDLL.lua_gettop(L) >= 2 ? ToBit(L, 2) : 8;
                string format = n < 0 ? "X8" : "x8";
                // Widths above 8 are clamped, so tohex(255, -12) is "000000FF" and width 0 gives
                // an empty string. For int.MinValue, Math.Abs throws, and the catch turns that
                // into a Lua error.
                n = Math.Min(Math.Abs(n), 8);
                string hex = x.ToString(format);
                // The formatted string always has 8 digits, so skipping the first 8 - n keeps the
                // last n: tohex(255, 2) is "ff".
                LuaDLL.lua_pushstring(L, hex.Substring(8 - n));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int bnot(IntPtr L)
        {
            try
            {
                return Push(L, ~ToBit(L, 1));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int band(IntPtr L)
        {
            try
            {
                // Folds all arguments from left to right; one argument returns itself. Example:
                // band(0xff, 0x0f, 0x3c) is 12.
                int r = ToBit(L, 1);
                for (int i = 2; i <= LuaDLL.lua_gettop(L); i++)
                {
                    r &= ToBit(L, i);
                }
                return Push(L, r);
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int bor(IntPtr L)
        {
            try
            {
                // Folds the same way as band: bor(1, 2, 4) is 7.
                int r = ToBit(L, 1);
                for (int i = 2; i <= LuaDLL.lua_gettop(L); i++)
                {
                    r |= ToBit(L, i);
                }
                return Push(L, r);
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int bxor(IntPtr L)
        {
            try
            {
                // bxor(5, 3) is 6, and any value XORed with itself gives 0.
                int r = ToBit(L, 1);
                for (int i = 2; i <= LuaDLL.lua_gettop(L); i++)
                {
                    r ^= ToBit(L, i);
                }
                return Push(L, r);
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Shift counts use their low 5 bits only, as on 32-bit hardware.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int lshift(IntPtr L)
        {
            try
            {
                // lshift(1, 33) is 2, because 33 & 31 is 1.
                return Push(L, ToBit(L, 1) << (ToBit(L, 2) & 31));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int rshift(IntPtr L)
        {
            try
            {
                // Shifting as uint fills with zeros: rshift(-1, 28) is 15.
                return Push(L, unchecked((int)((uint)ToBit(L, 1) >> (ToBit(L, 2) & 31))));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int arshift(IntPtr L)
        {
            try
            {
                // Shifting the signed int copies the sign bit: arshift(-16, 2) is -4, where rshift
                // gives 1073741820.
                return Push(L, ToBit(L, 1) >> (ToBit(L, 2) & 31));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int rol(IntPtr L)
        {
            try
            {
                uint x = unchecked((uint)ToBit(L, 1));
                // The mask keeps both shift counts in 0..31; when n is 0 the right shift is also
                // by 0 and x comes back unchanged.
                int n = ToBit(L, 2) & 31;
                // rol(0x80000001, 1) is 3, because the top bit wraps round to bit 0.
                return Push(L, unchecked((int)((x << n) | (x >> ((32 - n) & 31)))));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ror(IntPtr L)
        {
            try
            {
                uint x = unchecked((uint)ToBit(L, 1));
                int n = ToBit(L, 2) & 31;
                // ror(1, 1) is -2147483648: the low bit moves to bit 31 and is read back as
                // signed.
                return Push(L, unchecked((int)((x >> n) | (x << ((32 - n) & 31)))));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int bswap(IntPtr L)
        {
            try
            {
                uint x = unchecked((uint)ToBit(L, 1));
                // Each byte moves to the mirrored position: bswap(0x12345678) is 0x78563412, which
                // is 2018915346.
                x = (x >> 24) | ((x >> 8) & 0xff00) | ((x << 8) & 0xff0000) | (x << 24);
                return Push(L, unchecked((int)x));
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }
}
