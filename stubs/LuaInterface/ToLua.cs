// Stand-in for ToLua's ToLua class (LuaInterface): moving values between the Lua stack and C#; failed checks throw LuaException.
using System;
using System.Collections;
using System.Text;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        static readonly string[] XYZW = { "x", "y", "z", "w" };
        static readonly string[] RGBA = { "r", "g", "b", "a" };

        public static void Push(IntPtr L, object o)
        {
            KeraLua.Lua l = LuaDLL.S(L);
            if (o == null)
            {
                l.PushNil();
                return;
            }
            switch (o)
            {
                case string s: LuaDLL.lua_pushstring(L, s); return;
                case bool b: l.PushBoolean(b); return;
                case int i: l.PushInteger(i); return;
                // In this stub long, and ulong two lines down, reach Lua as plain Lua numbers.
                // ToLua pushes them as its own int64 and uint64 userdata instead.
                case long i: l.PushInteger(i); return;
                case uint i: l.PushInteger(i); return;
                case short i: l.PushInteger(i); return;
                case ushort i: l.PushInteger(i); return;
                case byte i: l.PushInteger(i); return;
                case sbyte i: l.PushInteger(i); return;
                case char c: l.PushInteger(c); return;
                case ulong i: l.PushNumber(i); return;
                case float f: l.PushNumber(f); return;
                case double d: l.PushNumber(d); return;
                case decimal m: l.PushNumber((double)m); return;
                // In this stub these five structs become plain tables of float fields with no
                // metatable. ToLua instead builds its Lua-side Vector2, Vector3, Vector4,
                // Quaternion and Color objects, which carry their methods.
                case Vector2 v: PushFields(L, XYZW, 2, v.x, v.y, 0, 0); return;
                case Vector3 v: PushFields(L, XYZW, 3, v.x, v.y, v.z, 0); return;
                case Vector4 v: PushFields(L, XYZW, 4, v.x, v.y, v.z, v.w); return;
                case Quaternion q: PushFields(L, XYZW, 4, q.x, q.y, q.z, q.w); return;
                case Color c: PushFields(L, RGBA, 4, c.r, c.g, c.b, c.a); return;
                case LuaBaseRef r: r.PushSelf(L); return;
                case IntPtr p: l.PushLightUserData(p); return;
                case UnityEngine.Object u when u == null: l.PushNil(); return;
            }
            LuaState.Get(L).PushObject(L, o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            Push(L, o);
        }

        public static void PushValue<T>(IntPtr L, T o) where T : struct
        {
            Push(L, o);
        }

        public static void PusNullable<T>(IntPtr L, T? o) where T : struct
        {
            if (o.HasValue) Push(L, o.Value); else LuaDLL.S(L).PushNil();
        }

        static void PushFields(IntPtr L, string[] names, int n, float a, float b, float c, float d)
        {
            KeraLua.Lua l = LuaDLL.S(L);
            l.CheckStack(3);
            l.CreateTable(0, n);
            float[] v = { a, b, c, d };
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_pushstring(L, names[i]);
                l.PushNumber(v[i]);
                l.RawSet(-3);
            }
        }

        static float Field(IntPtr L, int pos, string name)
        {
            KeraLua.Lua l = LuaDLL.S(L);
            LuaDLL.lua_pushstring(L, name);
            l.RawGet(pos);
            float f = (float)l.ToNumber(-1);
            l.Pop(1);
            return f;
        }

        static bool IsFieldType(Type t)
        {
            return t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color);
        }

        static object ReadFields(IntPtr L, int pos, Type t)
        {
            pos = LuaDLL.S(L).AbsIndex(pos);
            if (t == typeof(Color))
            {
                return new Color(Field(L, pos, "r"), Field(L, pos, "g"), Field(L, pos, "b"), Field(L, pos, "a"));
            }
            float x = Field(L, pos, "x"), y = Field(L, pos, "y"), z = Field(L, pos, "z"), w = Field(L, pos, "w");
            if (t == typeof(Vector2)) return new Vector2(x, y);
            if (t == typeof(Vector3)) return new Vector3(x, y, z);
            if (t == typeof(Vector4)) return new Vector4(x, y, z, w);
            return new Quaternion(x, y, z, w);
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            return ToStruct<Vector2>(L, pos);
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            return ToStruct<Vector3>(L, pos);
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            return ToStruct<Color>(L, pos);
        }

        static T ToStruct<T>(IntPtr L, int pos) where T : struct
        {
            KeraLua.Lua l = LuaDLL.S(L);
            if (l.Type(pos) == LuaType.Table)
            {
                return (T)ReadFields(L, pos, typeof(T));
            }
            object o = ToObject(L, pos);
            return o is T ? (T)o : default(T);
        }

        public static object ToObject(IntPtr L, int pos)
        {
            int id = LuaDLL.tolua_rawnetobj(L, pos);
            return id >= 0 ? ObjectTranslator.Get(L).GetObject(id) : null;
        }

        /// <summary>Any Lua value as a C# value: numbers as double, tables and functions as references.</summary>
        public static object ToVarObject(IntPtr L, int pos)
        {
            KeraLua.Lua l = LuaDLL.S(L);
            switch (l.Type(pos))
            {
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return LuaDLL.lua_tostring(L, pos);
                case LuaType.Boolean: return l.ToBoolean(pos);
                // In this stub a table always comes back as a LuaTable, even one pushed from a
                // Vector3. ToLua checks the table's Lua-side value type and returns the matching
                // struct.
                case LuaType.Table: return LuaState.Get(L).GetRef(L, pos, false);
                case LuaType.Function: return LuaState.Get(L).GetRef(L, pos, true);
                case LuaType.UserData: return ToObject(L, pos);
                case LuaType.LightUserData: return l.ToUserData(pos);
                default: return null;
            }
        }

        /// <summary>count values from pos on, as C# values (a params argument).</summary>
        public static object[] ToParamsObject(IntPtr L, int pos, int count)
        {
            object[] list = new object[Math.Max(count, 0)];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = ToVarObject(L, pos + i);
            }
            return list;
        }

        public static string ToString(IntPtr L, int pos)
        {
            return LuaDLL.lua_tostring(L, pos);
        }

        public static string CheckString(IntPtr L, int pos)
        {
            return (string)Convert(L, pos, typeof(string));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            return (LuaFunction)Convert(L, pos, typeof(LuaFunction));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            return (LuaTable)Convert(L, pos, typeof(LuaTable));
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return Convert(L, pos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int pos, Type type)
        {
            return Convert(L, pos, type);
        }

        public static T? CheckNullable<T>(IntPtr L, int pos) where T : struct
        {
            return (T?)Convert(L, pos, typeof(T?));
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos)
        {
            return (T[])Convert(L, pos, typeof(T[]));
        }

        public static bool[] CheckBoolArray(IntPtr L, int pos)
        {
            return (bool[])Convert(L, pos, typeof(bool[]));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            return (byte[])Convert(L, pos, typeof(byte[]));
        }

        public static Type CheckMonoType(IntPtr L, int pos)
        {
            return (Type)Convert(L, pos, typeof(Type));
        }

        public static Delegate CheckDelegate<T>(IntPtr L, int pos) where T : Delegate
        {
            return (Delegate)Convert(L, pos, typeof(T));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }

        static bool IsNumber(Type t)
        {
            return t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr) || t == typeof(decimal);
        }

        /// <summary>Whether the Lua value at pos can become a t (what the overload checks ask).</summary>
        internal static bool CanConvert(IntPtr L, int pos, Type t)
        {
            KeraLua.Lua l = LuaDLL.S(L);
            LuaType lt = l.Type(pos);
            if (t == typeof(object))
            {
                return true;
            }
            Type u = Nullable.GetUnderlyingType(t);
            if (u != null)
            {
                return lt == LuaType.Nil || lt == LuaType.None || CanConvert(L, pos, u);
            }
            switch (lt)
            {
                case LuaType.None:
                case LuaType.Nil: return !t.IsValueType;
                case LuaType.Number: return IsNumber(t) || t == typeof(string);
                case LuaType.String: return t == typeof(string) || t == typeof(byte[]);
                case LuaType.Boolean: return t == typeof(bool);
                case LuaType.Table: return t == typeof(LuaTable) || IsFieldType(t) || t.IsArray;
                case LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.UserData:
                    object o = ToObject(L, pos);
                    return o != null && t.IsInstanceOfType(o);
                case LuaType.LightUserData: return t == typeof(IntPtr);
                default: return false;
            }
        }

        /// <summary>The Lua value at pos as a t; a value of another kind throws a bad-argument LuaException.</summary>
        internal static object Convert(IntPtr L, int pos, Type t)
        {
            if (!CanConvert(L, pos, t))
            {
                throw new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, LuaMisc.GetTypeName(t), LuaDLL.TypeNameAt(L, pos)));
            }
            KeraLua.Lua l = LuaDLL.S(L);
            if (t == typeof(object))
            {
                return ToVarObject(L, pos);
            }
            t = Nullable.GetUnderlyingType(t) ?? t;
            switch (l.Type(pos))
            {
                case LuaType.Number:
                    if (t == typeof(string)) return LuaDLL.lua_tostring(L, pos);
                    return ToNumber(l.ToNumber(pos), t);
                case LuaType.String:
                    if (t == typeof(byte[])) return l.ToBuffer(pos, false);
                    return LuaDLL.lua_tostring(L, pos);
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Table:
                    if (t == typeof(LuaTable)) return LuaState.Get(L).GetRef(L, pos, false);
                    if (IsFieldType(t)) return ReadFields(L, pos, t);
                    return ToArray(L, pos, t.GetElementType());
                case LuaType.Function:
                    LuaFunction func = (LuaFunction)LuaState.Get(L).GetRef(L, pos, true);
                    if (t == typeof(LuaFunction)) return func;
                    return CreateDelegate(t, func);
                case LuaType.UserData: return ToObject(L, pos);
                case LuaType.LightUserData: return l.ToUserData(pos);
                default: return null;
            }
        }

        static object ToNumber(double d, Type t)
        {
            if (t == typeof(double)) return d;
            if (t == typeof(float)) return (float)d;
            if (t == typeof(int)) return (int)d;
            if (t == typeof(long)) return (long)d;
            if (t == typeof(uint)) return (uint)d;
            if (t == typeof(ulong)) return (ulong)d;
            if (t == typeof(short)) return (short)d;
            if (t == typeof(ushort)) return (ushort)d;
            if (t == typeof(byte)) return (byte)d;
            if (t == typeof(sbyte)) return (sbyte)d;
            if (t == typeof(char)) return (char)d;
            return (decimal)d;
        }

        static Array ToArray(IntPtr L, int pos, Type element)
        {
            KeraLua.Lua l = LuaDLL.S(L);
            pos = l.AbsIndex(pos);
            int n = (int)l.RawLen(pos);
            Array array = Array.CreateInstance(element, n);
            l.CheckStack(2);
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(pos, i + 1);
                try
                {
                    array.SetValue(Convert(L, l.GetTop(), element), i);
                }
                finally
                {
                    l.Pop(1);
                }
            }
            return array;
        }

        internal static Delegate CreateDelegate(Type t, LuaFunction func)
        {
            if (Lua.CreateDelegateHandler != null)
            {
                return Lua.CreateDelegateHandler(t, func);
            }
            Func<LuaFunction, LuaTable, bool, Delegate> create;
            if (DelegateTraits.creators.TryGetValue(t, out create))
            {
                return create(func, null, false);
            }
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }
    }
}
