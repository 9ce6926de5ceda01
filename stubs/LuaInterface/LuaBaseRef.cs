// Stand-in for ToLua's reference types (LuaInterface): LuaBaseRef, LuaFunction (calls through lua_pcall), LuaTable and LuaDelegate.
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        internal int reference;
        internal LuaState state;
        int count = 1;

        internal LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            this.state = state;
        }

        public LuaState GetLuaState()
        {
            return state;
        }

        internal bool IsAlive
        {
            get { return count > 0 && !state.disposed; }
        }

        internal void AddRef()
        {
            ++count;
        }

        public void Dispose()
        {
            if (count > 0 && --count == 0)
            {
                state.ReleaseRef(this);
            }
        }

        internal void PushSelf(IntPtr L)
        {
            if (IsAlive)
            {
                LuaDLL.S(L).RawGetInteger(LuaDLL.LUA_REGISTRYINDEX, reference);
            }
            else
            {
                LuaDLL.S(L).PushNil();
            }
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(int reference, LuaState state) : base(reference, state)
        {
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        int oldTop = -1;
        int errIndex;
        int argCount;
        int result;
        // Outer calls of this same function still under way (a Lua callback may call it again).
        readonly System.Collections.Generic.Stack<int[]> outer = new System.Collections.Generic.Stack<int[]>();

        internal LuaFunction(int reference, LuaState state) : base(reference, state)
        {
        }

        KeraLua.Lua Lua()
        {
            if (!IsAlive)
            {
                throw new LuaException("the Lua function has been disposed or its state closed");
            }
            return state.lua;
        }

        public void BeginPCall()
        {
            KeraLua.Lua l = Lua();
            if (state.pcallDepth == 0)
            {
                state.FlushDelayed();
            }
            l.CheckStack(20);
            if (oldTop >= 0)
            {
                outer.Push(new int[] { oldTop, errIndex, argCount, result });
            }
            oldTop = l.GetTop();
            state.PushHandler(l);
            errIndex = oldTop + 1;
            l.RawGetInteger(LuaDLL.LUA_REGISTRYINDEX, reference);
            argCount = 0;
        }

        public void Push(object o)
        {
            state.lua.CheckStack(3);
            ToLua.Push(state.L, o);
            ++argCount;
        }

        public void PCall()
        {
            KeraLua.Lua l = state.lua;
            ++state.pcallDepth;
            LuaStatus status;
            try
            {
                status = l.PCall(argCount, -1, errIndex);
            }
            finally
            {
                --state.pcallDepth;
            }
            if (status != LuaStatus.OK)
            {
                string msg = LuaDLL.lua_tostring(state.L, -1) ?? "error in error handling";
                EndPCall();
                throw new LuaException(msg);
            }
            result = errIndex + 1;
        }

        /// <summary>The next result of the call, converted to T (a wrong type throws).</summary>
        public T CheckValue<T>()
        {
            try
            {
                return (T)ToLua.Convert(state.L, result++, typeof(T));
            }
            catch (Exception)
            {
                EndPCall();
                throw;
            }
        }

        public void EndPCall()
        {
            if (oldTop < 0)
            {
                return;
            }
            if (!state.disposed)
            {
                state.lua.SetTop(oldTop);
            }
            oldTop = -1;
            if (outer.Count > 0)
            {
                int[] frame = outer.Pop();
                oldTop = frame[0];
                errIndex = frame[1];
                argCount = frame[2];
                result = frame[3];
            }
        }

        public R Invoke<R>()
        {
            BeginPCall();
            PCall();
            R ret = CheckValue<R>();
            EndPCall();
            return ret;
        }

        public R Invoke<T1, R>(T1 arg1)
        {
            BeginPCall();
            Push(arg1);
            PCall();
            R ret = CheckValue<R>();
            EndPCall();
            return ret;
        }

        public R Invoke<T1, T2, R>(T1 arg1, T2 arg2)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            PCall();
            R ret = CheckValue<R>();
            EndPCall();
            return ret;
        }

        public R Invoke<T1, T2, T3, R>(T1 arg1, T2 arg2, T3 arg3)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            Push(arg3);
            PCall();
            R ret = CheckValue<R>();
            EndPCall();
            return ret;
        }

        public R Invoke<T1, T2, T3, T4, R>(T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            Push(arg3);
            Push(arg4);
            PCall();
            R ret = CheckValue<R>();
            EndPCall();
            return ret;
        }

        public void Call()
        {
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 arg1)
        {
            BeginPCall();
            Push(arg1);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            Push(arg3);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            Push(arg3);
            Push(arg4);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            Push(arg3);
            Push(arg4);
            Push(arg5);
            PCall();
            EndPCall();
        }
    }

    /// <summary>The target of a delegate that calls a Lua function (optionally with a self table).</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }
}
