// Stand-in for ToLua's traits and type checks (LuaInterface): DelegateTraits, TypeTraits, StackTraits, TypeChecker.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    internal static class DelegateTraits
    {
        internal static readonly Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>> creators = new Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>>();
    }

    /// <summary>Builds delegates of T from Lua functions with the factory given to Init, one per function (and self).</summary>
    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, Delegate> create;

        /// <summary>create is a factory delegate of the shape Delegate (LuaFunction, LuaTable, bool).</summary>
        public static void Init(Delegate create)
        {
            Func<LuaFunction, LuaTable, bool, Delegate> f = create as Func<LuaFunction, LuaTable, bool, Delegate>;
            if (f == null)
            {
                f = (Func<LuaFunction, LuaTable, bool, Delegate>)Delegate.CreateDelegate(typeof(Func<LuaFunction, LuaTable, bool, Delegate>), create.Target, create.Method);
            }
            DelegateTraits<T>.create = f;
            DelegateTraits.creators[typeof(T)] = f;
        }

        public static Delegate Create(LuaFunction func)
        {
            if (func == null)
            {
                return Creator()(null, null, false);
            }
            LuaState state = func.GetLuaState();
            LuaDelegate target = state.GetLuaDelegate(func);
            if (target != null)
            {
                return Delegate.CreateDelegate(typeof(T), target, target.method);
            }
            Delegate ret = Creator()(func, null, false);
            state.AddLuaDelegate(ret.Target as LuaDelegate, func);
            return ret;
        }

        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            if (func == null)
            {
                return Creator()(null, null, true);
            }
            LuaState state = func.GetLuaState();
            LuaDelegate target = state.GetLuaDelegate(func, self);
            if (target != null)
            {
                return Delegate.CreateDelegate(typeof(T), target, target.method);
            }
            Delegate ret = Creator()(func, self, true);
            state.AddLuaDelegate(ret.Target as LuaDelegate, func, self);
            return ret;
        }

        static Func<LuaFunction, LuaTable, bool, Delegate> Creator()
        {
            if (create == null)
            {
                throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(typeof(T))));
            }
            return create;
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = DefaultCheck;

        public static void Init(Func<IntPtr, int, bool> check)
        {
            Check = check;
        }

        static bool DefaultCheck(IntPtr L, int pos)
        {
            return ToLua.CanConvert(L, pos, typeof(T));
        }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = DefaultPush;

        public static T Check(IntPtr L, int pos)
        {
            return (T)ToLua.Convert(L, pos, typeof(T));
        }

        static void DefaultPush(IntPtr L, T o)
        {
            ToLua.Push(L, o);
        }
    }

    /// <summary>Overload checks: whether the arguments from pos on can become the given types.</summary>
    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && TypeTraits<T3>.Check(L, pos + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3>(L, pos) && TypeTraits<T4>.Check(L, pos + 3);
        }

        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            return ToLua.CanConvert(L, pos, type);
        }

        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            object o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == type;
        }
    }
}
