using System;
using LuaInterface;

public partial class UnityDelegateFactory
{
    /// <summary>
    /// Builds a Vector3 getter from a Lua function; func may be null, and self is read only when
    /// flag is true, so with flag false any table passed in is ignored.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function still yields a callable getter, so callers never receive a null delegate
        // from this factory and can invoke the result without checking.
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> fn = () =>
            {
                // default(Vector3) is the zero vector, so a getter made from a null function
                // always reports (0, 0, 0).
                return default(UnityEngine.Vector3);
            };
               
            return fn;
        }
        
        // The flag alone picks the binding: false binds to Call on a wrapper built from func only,
        // true binds to CallWithSelf on a wrapper built from func and self.
        if(!flag)
        {
            // A new wrapper is created on every call, so two calls with the same Lua function give
            // two distinct delegates bound to different objects.
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.Call;
            // The wrapper is given the MethodInfo of the method the delegate was just bound to.
            // The assignment can only happen after binding, because result does not exist before
            // the previous line.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Here the wrapper also keeps self, so the delegate targets CallWithSelf rather than
            // Call; the same null check on func above guards this path as well.
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Asks TypeChecker whether the Lua value at stack index pos of state L can serve as this exact
    /// delegate type, keyed by the closed generic type.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
    }

    /// <summary>
    /// Places the delegate on the stack of L. ToLua.Push receives it through its concrete
    /// DOGetter&lt;Vector3&gt; parameter type.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Vector3 setter; the branches mirror the getter factory, with the wrapper bound to a
    /// method that takes one Vector3.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no Lua function, the setter accepts a value and drops it, so writes through it
            // have no effect.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> fn = (UnityEngine.Vector3 param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            // Binding to Call requires the wrapper's Call to match the setter signature of one
            // Vector3 parameter and no return value, otherwise this line would not compile.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Vector4 getter factory; same three-way choice on a null func, the flag being false, and the
    /// flag being true.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> fn = () =>
            {
                // A Vector4 getter from a null function returns (0, 0, 0, 0).
                return default(UnityEngine.Vector4);
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the Vector4 getter, keyed by DOGetter&lt;Vector4&gt; so it is
    /// distinct from the Vector3 variant.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // No-op Vector4 setter used when func is null; the incoming value is discarded.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> fn = (UnityEngine.Vector4 param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
            // With flag true, self travels into the wrapper alongside func and the setter is bound
            // to CallWithSelf.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Quaternion getter factory, following the same null, plain and self-bound cases as the vector
    /// getters.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> fn = () =>
            {
                // default(Quaternion) has all four components zero, which is not the identity
                // rotation (0, 0, 0, 1); a getter from a null function yields that zero
                // quaternion.
                return default(UnityEngine.Quaternion);
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the Quaternion getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // No-op Quaternion setter for a null func, so any rotation written through it is lost.
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> fn = (UnityEngine.Quaternion param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.CallWithSelf;
            // Stores on the self-bound wrapper the MethodInfo of the method the setter delegate
            // now targets.
            target.method = result.Method;
            return result;
        }           
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Color getter factory with the same branches as the others.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Color> fn = () =>
            {
                // default(Color) has r, g, b and a all zero, so a getter from a null function
                // returns fully transparent black.
                return default(UnityEngine.Color);
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the Color getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // No-op Color setter used when no Lua function is supplied.
            DG.Tweening.Core.DOSetter<UnityEngine.Color> fn = (UnityEngine.Color param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the Color setter, keyed by DOSetter&lt;Color&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Rect getter factory; the Rect result type is a value type, so the null case can return a
    /// default value rather than null.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = () =>
            {
                // default(Rect) has x, y, width and height all zero, an empty rectangle at the
                // origin.
                return default(UnityEngine.Rect);
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // No-op Rect setter for a null func.
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = (UnityEngine.Rect param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the Rect setter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// RectOffset getter factory. RectOffset is a class, unlike the other value types in this file,
    /// which changes what the null case returns.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = () =>
            {
                // The null-function getter returns a null reference rather than an object, so code
                // reading through it must handle null.
                return null;
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the RectOffset getter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // No-op RectOffset setter; the reference it is handed, which may itself be null, is
            // ignored.
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = (UnityEngine.RectOffset param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the RectOffset setter.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a parameterless tween callback; the same null, plain and self-bound branches apply.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // An empty callback stands in for a null Lua function, so invoking it does nothing and
            // does not fail.
            DG.Tweening.TweenCallback fn = () =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            // Without self, the callback is bound to the wrapper's Call, which must take no
            // arguments to match TweenCallback.
            DG.Tweening.TweenCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
            DG.Tweening.TweenCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for the parameterless TweenCallback, which is a different type from
    /// TweenCallback&lt;int&gt; below.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }

    void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a tween callback that receives one int; apart from the parameter, the factory matches
    /// the parameterless one.
    /// </summary>
    public DG.Tweening.TweenCallback<int> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback<int> fn = (int param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func);
            DG.Tweening.TweenCallback<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func, self);
            DG.Tweening.TweenCallback<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for TweenCallback&lt;int&gt;.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<int>), L, pos);
    }

    void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Camera.CameraCallback, a delegate that receives a Camera, from a Lua function.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Camera.CameraCallback fn = (UnityEngine.Camera param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);
            // The self-bound branch targets CallWithSelf on a wrapper holding both func and self,
            // like every other factory here.
            UnityEngine.Camera.CameraCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for Camera.CameraCallback.
    /// </summary>
    bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }

    void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds the UI event callback that receives an EventContext argument.
    /// </summary>
    public FairyGUI.EventCallback1 FairyGUI_EventCallback1(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            FairyGUI.EventCallback1 fn = (FairyGUI.EventContext param0) =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            FairyGUI_EventCallback1_Event target = new FairyGUI_EventCallback1_Event(func);
            FairyGUI.EventCallback1 result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            FairyGUI_EventCallback1_Event target = new FairyGUI_EventCallback1_Event(func, self);
            // With flag true, the delegate is bound to CallWithSelf so the wrapper carries self
            // together with func.
            FairyGUI.EventCallback1 result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for EventCallback1, kept separate from the zero-argument EventCallback0.
    /// </summary>
    bool Check_FairyGUI_EventCallback1(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.EventCallback1), L, pos);
    }

    void Push_FairyGUI_EventCallback1(IntPtr L, FairyGUI.EventCallback1 o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds the zero-argument UI event callback, the last factory in this set, with the same
    /// branches as the others.
    /// </summary>
    public FairyGUI.EventCallback0 FairyGUI_EventCallback0(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            FairyGUI.EventCallback0 fn = () =>
            {
            };
               
            return fn;
        }
        
        if(!flag)
        {
            FairyGUI_EventCallback0_Event target = new FairyGUI_EventCallback0_Event(func);
            FairyGUI.EventCallback0 result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            FairyGUI_EventCallback0_Event target = new FairyGUI_EventCallback0_Event(func, self);
            FairyGUI.EventCallback0 result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }           
    }

    /// <summary>
    /// Delegate type check for EventCallback0 at stack index pos of L.
    /// </summary>
    bool Check_FairyGUI_EventCallback0(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.EventCallback0), L, pos);
    }

    /// <summary>
    /// Pushes an EventCallback0 onto the stack of L; like every Push here, it forwards directly to
    /// ToLua.Push with the concrete delegate type.
    /// </summary>
    void Push_FairyGUI_EventCallback0(IntPtr L, FairyGUI.EventCallback0 o)
    {
        ToLua.Push(L, o);
    }
}
