/*
 * Builds .NET delegates that run Lua functions and removes them again, and supplies per-type
 * factory, check and push helpers for DOTween getter and setter delegates over float, double, int,
 * uint, long, ulong, string and Vector2. CreateDelegate finds the factory stored in dict for the
 * requested delegate type. It then either binds a new delegate to a LuaDelegate the function's
 * LuaState already returns, or calls the factory and registers the result with that state. Each
 * factory stores its bound method on the event object, and that stored method is what the reuse
 * path rebinds to. RemoveDelegate takes one matching entry out of a multicast delegate and queues
 * its Lua references for delayed disposal.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class UnityDelegateFactory
{
    /// <summary>
    /// Returns a delegate of type t that runs func without a self table, and throws LuaException
    /// when t has no entry in dict. With a null func it returns whatever the factory gives for
    /// null, which for the factories in this class is a delegate that does nothing or returns the
    /// type's default.
    /// </summary>
    public static Delegate CreateDelegate(System.Type t, LuaFunction func = null)
    {
        UnityDelegateFactory.DelegateCreate create = null;

        // The lookup runs before the null check, so an unregistered type throws even when func is
        // null.
        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {                
	        LuaState state = func.GetLuaState();
	        // When the state already returns a LuaDelegate for func, a fresh delegate of type t is
	        // bound to that same target object, and no new event object is built.
	        LuaDelegate target = state.GetLuaDelegate(func);

	        if (target != null)
	        {
	            // Delegate.CreateDelegate throws ArgumentException if target.method does not fit
	            // t's signature. The factories below keep the two in step by storing ds.Method,
	            // the method of the delegate they built.
	            return Delegate.CreateDelegate(t, target, target.method);
	        }

	        // false makes the factory build the Call variant, so self is not needed and null is
	        // passed.
	        Delegate ret = create(func, null, false);
	        // Target of the returned delegate is the event object the factory built; the as cast
	        // yields null if that object is not a LuaDelegate.
	        target = ret.Target as LuaDelegate;
            // Registers the new target with the state under func, mirroring the arguments given to
            // GetLuaDelegate above.
            state.AddLuaDelegate(target, func);
            return ret;
        }
        else
        {
            // A null func skips lookup and registration and yields the factory's placeholder
            // delegate.
            return create(null, null, false);
        }
    }

    /// <summary>
    /// Same flow as the overload above, but lookup and registration take func together with self,
    /// and the factory builds the CallWithSelf variant. For example, one func used with two
    /// different self tables is looked up as two separate pairs.
    /// </summary>
    public static Delegate CreateDelegate(System.Type t, LuaFunction func, LuaTable self)
    {
        UnityDelegateFactory.DelegateCreate create = null;

        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState state = func.GetLuaState();
            LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null)
            {
                return Delegate.CreateDelegate(t, target, target.method);
            }

            // true selects CallWithSelf in the factory, which is constructed with self.
            Delegate ret = create(func, self, true);
            target = ret.Target as LuaDelegate;
            state.AddLuaDelegate(target, func, self);
            return ret;
        }
        else
        {
            // flag is true but func is null, so the factories in this class still return the
            // placeholder and self is dropped.
            return create(null, null, true);
        }
    }

    /// <summary>
    /// Removes from obj the first invocation entry whose LuaDelegate target holds func, then queues
    /// that function for delayed disposal through func's LuaState. obj and func must be non-null
    /// because GetInvocationList and GetLuaState are called on them. If no entry matches, obj comes
    /// back unchanged.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
    {
        LuaState state = func.GetLuaState();
        // The entry array is a snapshot; obj is reassigned inside the loop but ds stays fixed.
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            // Entries bound to ordinary C# methods have targets that are not LuaDelegate and are
            // skipped.
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            if (ld != null && ld.func == func)
            {
                // Delegate.Remove returns null when the removed entry was the only one, so callers
                // can receive null. With entries A (holding func) and B (another function), the
                // result is B alone.
                obj = Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ld.func);
                // Stops after the first match, so a func added twice still leaves one entry
                // behind.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes dg from obj. When dg's target is not a LuaDelegate this is a plain Delegate.Remove;
    /// otherwise the entry in obj whose target is dg's target is removed, and that target's func
    /// and self are both queued for delayed disposal.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
    {
        LuaDelegate ldg = dg.Target as LuaDelegate;

        if (ldg == null)
        {
            // A non-Lua delegate holds no Lua references, so nothing is queued for disposal.
            obj = Delegate.Remove(obj, dg);
            return obj;
        }

        // The state is taken from dg's function, not from obj's entries.
        LuaState state = ldg.func.GetLuaState();
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            // Matching is by target object rather than by delegate value. A delegate rebuilt in
            // CreateDelegate's reuse branch shares the original's target, so either one finds the
            // same entry.
            if (ld != null && ld == ldg)
            {
                obj = Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ld.func);
                // self is released as well as func, because targets built with flag set hold both.
                state.DelayDispose(ld.self);
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Factory for DOGetter&lt;float&gt;, matching the create(func, self, flag) calls in
    /// CreateDelegate. Without func it returns a getter yielding 0f; flag false binds Call, and
    /// flag true binds CallWithSelf on an event object that keeps self.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Single> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Single> ds = delegate()
            {
                float arg0 = default(System.Single);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            // Each call builds a new event object; this constructor takes only func.
            DG_Tweening_Core_DOGetter_float_Event event_ID = new DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<System.Single> ds = event_ID.Call;
            // Stores the MethodInfo of Call on the event object, so CreateDelegate's reuse branch
            // can bind another delegate of this type to the same method.
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event event_ID = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            // With flag set, the stored method becomes CallWithSelf, so a delegate rebuilt from
            // this target also passes self.
            DG.Tweening.Core.DOGetter<System.Single> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    /// <summary>
    /// Asks TypeChecker whether the Lua value at stack index pos in state L can serve as a
    /// DOGetter&lt;float&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Single>), L, pos);
    }

    /// <summary>
    /// Pushes o onto the Lua stack of L through ToLua.Push.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;float&gt;. Without func the setter discards every value it is given,
    /// so writes through it have no effect; the two other branches follow the getter's Call and
    /// CallWithSelf pattern.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Single> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Single> ds = delegate(System.Single arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_float_Event event_ID = new DG_Tweening_Core_DOSetter_float_Event(func);
            // Call here takes the float argument, and its MethodInfo is what the reuse branch
            // rebinds to.
            DG.Tweening.Core.DOSetter<System.Single> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event event_ID = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Single> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    /// <summary>
    /// Type test for DOSetter&lt;float&gt; at stack index pos, used before a Lua value is taken as
    /// this delegate type.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Single>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOGetter&lt;double&gt;; the placeholder returns 0.0, otherwise the flag picks
    /// Call or CallWithSelf as for float.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Double> ds = delegate()
            {
                double arg0 = default(System.Double);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event event_ID = new DG_Tweening_Core_DOGetter_double_Event(func);
            DG.Tweening.Core.DOGetter<System.Double> ds = event_ID.Call;
            // The stored method must stay Call for this event type, or the reuse branch's
            // CreateDelegate cannot bind DOGetter<double>.
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event event_ID = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Double> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;double&gt;; the placeholder ignores its argument.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Double> ds = delegate(System.Double arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_double_Event event_ID = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<System.Double> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            // Keeps self alongside func on the event object for CallWithSelf.
            DG_Tweening_Core_DOSetter_double_Event event_ID = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Double> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOGetter&lt;int&gt;; the placeholder returns 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int32> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int32> ds = delegate()
            {
                int arg0 = default(System.Int32);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_int_Event event_ID = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<System.Int32> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event event_ID = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Int32> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        // Type test for DOGetter<int> at index pos in state L.
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;int&gt;; without func the assigned int is dropped.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int32> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Int32> ds = delegate(System.Int32 arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event event_ID = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<System.Int32> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event event_ID = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Int32> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOGetter&lt;uint&gt;; the placeholder returns 0u.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt32> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.UInt32> ds = delegate()
            {
                uint arg0 = default(System.UInt32);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_uint_Event event_ID = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DG.Tweening.Core.DOGetter<System.UInt32> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOGetter_uint_Event event_ID = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
            DG.Tweening.Core.DOGetter<System.UInt32> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    /// <summary>
    /// Type test for DOGetter&lt;uint&gt;, a separate registered type from the int getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;uint&gt;; the placeholder does nothing with its argument.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt32> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.UInt32> ds = delegate(System.UInt32 arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_uint_Event event_ID = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DG.Tweening.Core.DOSetter<System.UInt32> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOSetter_uint_Event event_ID = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
            DG.Tweening.Core.DOSetter<System.UInt32> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOGetter&lt;long&gt;; the placeholder returns 0L.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int64> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int64> ds = delegate()
            {
                long arg0 = default(System.Int64);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_long_Event event_ID = new DG_Tweening_Core_DOGetter_long_Event(func);
            DG.Tweening.Core.DOGetter<System.Int64> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOGetter_long_Event event_ID = new DG_Tweening_Core_DOGetter_long_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Int64> ds = event_ID.CallWithSelf;
            // Stores CallWithSelf, so rebinding this target later still passes self.
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<System.Int64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;long&gt;; without func each assigned value is discarded.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int64> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Int64> ds = delegate(System.Int64 arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_long_Event event_ID = new DG_Tweening_Core_DOSetter_long_Event(func);
            DG.Tweening.Core.DOSetter<System.Int64> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOSetter_long_Event event_ID = new DG_Tweening_Core_DOSetter_long_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Int64> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<System.Int64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOGetter&lt;ulong&gt;; the placeholder returns 0UL.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt64> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.UInt64> ds = delegate()
            {
                ulong arg0 = default(System.UInt64);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_ulong_Event event_ID = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DG.Tweening.Core.DOGetter<System.UInt64> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOGetter_ulong_Event event_ID = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
            DG.Tweening.Core.DOGetter<System.UInt64> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;ulong&gt;; the placeholder ignores the value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt64> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.UInt64> ds = delegate(System.UInt64 arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_ulong_Event event_ID = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DG.Tweening.Core.DOSetter<System.UInt64> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOSetter_ulong_Event event_ID = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
            DG.Tweening.Core.DOSetter<System.UInt64> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOGetter&lt;string&gt;; with func the flag picks Call or CallWithSelf as for the
    /// numeric getters.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.String> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.String> ds = delegate()
            {
                // For string the default is null, so a getter built without func hands null to its
                // caller.
                string arg0 = default(System.String);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_string_Event event_ID = new DG_Tweening_Core_DOGetter_string_Event(func);
            DG.Tweening.Core.DOGetter<System.String> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOGetter_string_Event event_ID = new DG_Tweening_Core_DOGetter_string_Event(func, self);
            DG.Tweening.Core.DOGetter<System.String> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.String>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<System.String> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;string&gt;; without func the assigned string, null or not, is
    /// ignored.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.String> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.String> ds = delegate(System.String arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_string_Event event_ID = new DG_Tweening_Core_DOSetter_string_Event(func);
            DG.Tweening.Core.DOSetter<System.String> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOSetter_string_Event event_ID = new DG_Tweening_Core_DOSetter_string_Event(func, self);
            DG.Tweening.Core.DOSetter<System.String> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    /// <summary>
    /// Type test for DOSetter&lt;string&gt; at index pos in state L.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.String>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<System.String> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOGetter&lt;Vector2&gt;; the placeholder returns default(Vector2), whose x and y
    /// are both 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ds = delegate()
            {
                UnityEngine.Vector2 arg0 = default(UnityEngine.Vector2);
                return arg0;
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event event_ID = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            // Builds the event object with self, so CallWithSelf can pass that table to func.
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event event_ID = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    /// <summary>
    /// Type test for DOGetter&lt;Vector2&gt; at index pos in state L.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;Vector2&gt;; without func the assigned vector is dropped, otherwise
    /// the flag picks Call or CallWithSelf.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ds = delegate(UnityEngine.Vector2 arg0)
            {
            };
            return ds;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event event_ID = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ds = event_ID.Call;
            event_ID.method = ds.Method;
            return ds;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event event_ID = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
            // CallWithSelf becomes the stored method, which the reuse branch of CreateDelegate
            // binds to.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ds = event_ID.CallWithSelf;
            event_ID.method = ds.Method;
            return ds;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
    }

    /// <summary>
    /// Pushes the Vector2 setter delegate onto L's stack through ToLua.Push.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }
}
