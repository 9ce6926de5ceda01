/*
 * Wraps a Lua function, optionally paired with a Lua table, in a typed .NET delegate for the
 * FairyGUI and Spine Unity callback types here and for Func<string, bool>, and gives each of those
 * types a Check_ helper and a Push_ helper for a Lua stack. Every factory follows one pattern. A
 * null function yields a delegate that does nothing and returns null, false or a default value.
 * Otherwise a new nested _Event wrapper holds the function, and its Call or CallWithSelf method
 * becomes the delegate's target. The order is fixed: wrapper first, then delegate, then the
 * delegate's MethodInfo written back into the wrapper's method field.
 */
using LuaInterface;
using System;

public partial class UnityDelegateFactory
{
    /// <summary>
    /// Builds a ListItemRenderer from a Lua function. The flag picks the calling form, not whether
    /// self is kept: with flag false a non-null self is dropped, and with func null both self and
    /// flag are ignored. Example: (null, t, true) gives the empty lambda, while (f, t, false) gives
    /// a delegate bound to Call on a wrapper holding only f.
    /// </summary>
    public FairyGUI.ListItemRenderer FairyGUI_ListItemRenderer(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function still yields a callable delegate, so code that stores the result can
        // invoke it without its own null check; this one takes the index and GObject and does
        // nothing.
        if (func == null)
        {
            FairyGUI.ListItemRenderer result = (int param0, FairyGUI.GObject param1) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                // Single-argument constructor: the wrapper holds only func, and its Call method is
                // the one the delegate will run.
                UnityDelegateFactory.FairyGUI_ListItemRenderer_Event obj = new UnityDelegateFactory.FairyGUI_ListItemRenderer_Event(func);
                FairyGUI.ListItemRenderer result = new FairyGUI.ListItemRenderer(obj.Call);
                // For a delegate created from obj.Call, Delegate.Method is the MethodInfo of Call
                // itself. So this records the wrapper's entry method on the wrapper, and it can
                // only run after the delegate exists, since the MethodInfo is read from it.
                obj.method = result.Method;
                return result;
            }
            else
            {
                // Here self is stored with func and CallWithSelf is bound instead of Call; the two
                // branches differ only in these constructor arguments and the target method.
                UnityDelegateFactory.FairyGUI_ListItemRenderer_Event obj = new UnityDelegateFactory.FairyGUI_ListItemRenderer_Event(func, self);
                FairyGUI.ListItemRenderer result = new FairyGUI.ListItemRenderer(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Passes the ListItemRenderer Type, the Lua state pointer L and stack index pos to
    /// TypeChecker.CheckDelegateType and returns its answer unchanged, without reading the stack
    /// here.
    /// </summary>
    private bool Check_FairyGUI_ListItemRenderer(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.ListItemRenderer), L, pos);
    }

    /// <summary>
    /// Forwards o unchanged to ToLua.Push for state L; there is no null check, so a null delegate
    /// reaches ToLua.Push as is.
    /// </summary>
    private void Push_FairyGUI_ListItemRenderer(IntPtr L, FairyGUI.ListItemRenderer o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a ListItemProvider, a delegate from an int index to a return value, with the same
    /// null, flag and self rules as the renderer factory above.
    /// </summary>
    public FairyGUI.ListItemProvider FairyGUI_ListItemProvider(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback returns null for any index, e.g. both 0 and 7 give null.
            FairyGUI.ListItemProvider result = (int param0) =>
            {
                return null;
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_ListItemProvider_Event obj = new UnityDelegateFactory.FairyGUI_ListItemProvider_Event(func);
                // Each call makes a new wrapper and a new delegate. Two calls with the same func
                // therefore give delegates with different targets, which Delegate equality treats
                // as unequal, so removing one from an event does not remove the other.
                FairyGUI.ListItemProvider result = new FairyGUI.ListItemProvider(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                // The self-bound variant, with func and self stored together and CallWithSelf as
                // the target.
                UnityDelegateFactory.FairyGUI_ListItemProvider_Event obj = new UnityDelegateFactory.FairyGUI_ListItemProvider_Event(func, self);
                FairyGUI.ListItemProvider result = new FairyGUI.ListItemProvider(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Same check as the other Check_ helpers, keyed by the ListItemProvider Type.
    /// </summary>
    private bool Check_FairyGUI_ListItemProvider(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.ListItemProvider), L, pos);
    }

    /// <summary>
    /// Same pass-through to ToLua.Push as the other Push_ helpers.
    /// </summary>
    private void Push_FairyGUI_ListItemProvider(IntPtr L, FairyGUI.ListItemProvider o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a PlayCompleteCallback, which takes no arguments and returns nothing.
    /// </summary>
    public FairyGUI.PlayCompleteCallback FairyGUI_PlayCompleteCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no parameters and no return value, the fallback body is simply empty.
            FairyGUI.PlayCompleteCallback result = () =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_PlayCompleteCallback_Event obj = new UnityDelegateFactory.FairyGUI_PlayCompleteCallback_Event(func);
                FairyGUI.PlayCompleteCallback result = new FairyGUI.PlayCompleteCallback(obj.Call);
                // Records the MethodInfo of Call on the wrapper, after the delegate has been
                // created.
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_PlayCompleteCallback_Event obj = new UnityDelegateFactory.FairyGUI_PlayCompleteCallback_Event(func, self);
                // The flag true path binds CallWithSelf, so self is only kept on this branch.
                FairyGUI.PlayCompleteCallback result = new FairyGUI.PlayCompleteCallback(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks the Lua value at pos against the PlayCompleteCallback Type.
    /// </summary>
    private bool Check_FairyGUI_PlayCompleteCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.PlayCompleteCallback), L, pos);
    }

    private void Push_FairyGUI_PlayCompleteCallback(IntPtr L, FairyGUI.PlayCompleteCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a TransitionHook. Its shape is the same as PlayCompleteCallback, but the two are
    /// distinct delegate types, so each needs its own factory and wrapper class.
    /// </summary>
    public FairyGUI.TransitionHook FairyGUI_TransitionHook(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // An empty parameterless fallback, used only when func is null.
            FairyGUI.TransitionHook result = () =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_TransitionHook_Event obj = new UnityDelegateFactory.FairyGUI_TransitionHook_Event(func);
                FairyGUI.TransitionHook result = new FairyGUI.TransitionHook(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_TransitionHook_Event obj = new UnityDelegateFactory.FairyGUI_TransitionHook_Event(func, self);
                FairyGUI.TransitionHook result = new FairyGUI.TransitionHook(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks the stack slot against TransitionHook rather than PlayCompleteCallback; the two types
    /// are not interchangeable here.
    /// </summary>
    private bool Check_FairyGUI_TransitionHook(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.TransitionHook), L, pos);
    }

    private void Push_FairyGUI_TransitionHook(IntPtr L, FairyGUI.TransitionHook o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UIPackage.LoadResource delegate with two strings, a Type and an out DestroyMethod,
    /// returning a value. This is the only factory here whose signature has an out parameter.
    /// </summary>
    public FairyGUI.UIPackage.LoadResource FairyGUI_UIPackage_LoadResource(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // C# requires an out parameter to be assigned on every path before returning. The
            // fallback therefore sets param3 to default(DestroyMethod), the enum's zero value, and
            // returns null.
            FairyGUI.UIPackage.LoadResource result = (string param0, string param1, Type param2, out FairyGUI.DestroyMethod param3) =>
            {
                param3 = default(FairyGUI.DestroyMethod);
                return null;
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_UIPackage_LoadResource_Event obj = new UnityDelegateFactory.FairyGUI_UIPackage_LoadResource_Event(func);
                // Call must match the four-argument signature, including the out DestroyMethod, or
                // this constructor would not compile; the same holds for CallWithSelf below.
                FairyGUI.UIPackage.LoadResource result = new FairyGUI.UIPackage.LoadResource(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_UIPackage_LoadResource_Event obj = new UnityDelegateFactory.FairyGUI_UIPackage_LoadResource_Event(func, self);
                // The self-bound wrapper, whose CallWithSelf has the same out-parameter signature
                // as Call.
                FairyGUI.UIPackage.LoadResource result = new FairyGUI.UIPackage.LoadResource(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the nested UIPackage.LoadResource Type.
    /// </summary>
    private bool Check_FairyGUI_UIPackage_LoadResource(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.LoadResource), L, pos);
    }

    private void Push_FairyGUI_UIPackage_LoadResource(IntPtr L, FairyGUI.UIPackage.LoadResource o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UIPackage.CreateObjectCallback taking one GObject and returning nothing.
    /// </summary>
    public FairyGUI.UIPackage.CreateObjectCallback FairyGUI_UIPackage_CreateObjectCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback accepts any GObject, including null, and ignores it.
            FairyGUI.UIPackage.CreateObjectCallback result = (FairyGUI.GObject param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event obj = new UnityDelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event(func);
                FairyGUI.UIPackage.CreateObjectCallback result = new FairyGUI.UIPackage.CreateObjectCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event obj = new UnityDelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event(func, self);
                FairyGUI.UIPackage.CreateObjectCallback result = new FairyGUI.UIPackage.CreateObjectCallback(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the nested CreateObjectCallback Type.
    /// </summary>
    private bool Check_FairyGUI_UIPackage_CreateObjectCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.CreateObjectCallback), L, pos);
    }

    private void Push_FairyGUI_UIPackage_CreateObjectCallback(IntPtr L, FairyGUI.UIPackage.CreateObjectCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UIPackage.loadCompleteCallback that receives a UnityEngine.Object; the lowercase
    /// first letter is the delegate type's own name.
    /// </summary>
    public FairyGUI.UIPackage.loadCompleteCallback FairyGUI_UIPackage_loadCompleteCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback receives the UnityEngine.Object argument and discards it.
            FairyGUI.UIPackage.loadCompleteCallback result = (UnityEngine.Object param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_UIPackage_loadCompleteCallback_Event obj = new UnityDelegateFactory.FairyGUI_UIPackage_loadCompleteCallback_Event(func);
                FairyGUI.UIPackage.loadCompleteCallback result = new FairyGUI.UIPackage.loadCompleteCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_UIPackage_loadCompleteCallback_Event obj = new UnityDelegateFactory.FairyGUI_UIPackage_loadCompleteCallback_Event(func, self);
                FairyGUI.UIPackage.loadCompleteCallback result = new FairyGUI.UIPackage.loadCompleteCallback(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against loadCompleteCallback; the case in the typeof must match the declared delegate
    /// type exactly.
    /// </summary>
    private bool Check_FairyGUI_UIPackage_loadCompleteCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.loadCompleteCallback), L, pos);
    }

    private void Push_FairyGUI_UIPackage_loadCompleteCallback(IntPtr L, FairyGUI.UIPackage.loadCompleteCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a GObjectPool.InitCallbackDelegate taking one GObject. It has the same shape as
    /// CreateObjectCallback but is a separate type.
    /// </summary>
    public FairyGUI.GObjectPool.InitCallbackDelegate FairyGUI_GObjectPool_InitCallbackDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A no-op for any GObject argument.
            FairyGUI.GObjectPool.InitCallbackDelegate result = (FairyGUI.GObject param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event obj = new UnityDelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event(func);
                FairyGUI.GObjectPool.InitCallbackDelegate result = new FairyGUI.GObjectPool.InitCallbackDelegate(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event obj = new UnityDelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event(func, self);
                FairyGUI.GObjectPool.InitCallbackDelegate result = new FairyGUI.GObjectPool.InitCallbackDelegate(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the InitCallbackDelegate Type nested in GObjectPool.
    /// </summary>
    private bool Check_FairyGUI_GObjectPool_InitCallbackDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.GObjectPool.InitCallbackDelegate), L, pos);
    }

    private void Push_FairyGUI_GObjectPool_InitCallbackDelegate(IntPtr L, FairyGUI.GObjectPool.InitCallbackDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a TimerCallback whose single parameter is typed object, so any value or null can be
    /// passed in.
    /// </summary>
    public FairyGUI.TimerCallback FairyGUI_TimerCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback ignores its object argument, whether it is null, a boxed number or a
            // reference.
            FairyGUI.TimerCallback result = (object param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_TimerCallback_Event obj = new UnityDelegateFactory.FairyGUI_TimerCallback_Event(func);
                FairyGUI.TimerCallback result = new FairyGUI.TimerCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_TimerCallback_Event obj = new UnityDelegateFactory.FairyGUI_TimerCallback_Event(func, self);
                FairyGUI.TimerCallback result = new FairyGUI.TimerCallback(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the TimerCallback Type.
    /// </summary>
    private bool Check_FairyGUI_TimerCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.TimerCallback), L, pos);
    }

    private void Push_FairyGUI_TimerCallback(IntPtr L, FairyGUI.TimerCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a GTweenCallback with no parameters, the argument-free counterpart of GTweenCallback1
    /// below.
    /// </summary>
    public FairyGUI.GTweenCallback FairyGUI_GTweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A parameterless no-op fallback.
            FairyGUI.GTweenCallback result = () =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_GTweenCallback_Event obj = new UnityDelegateFactory.FairyGUI_GTweenCallback_Event(func);
                FairyGUI.GTweenCallback result = new FairyGUI.GTweenCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_GTweenCallback_Event obj = new UnityDelegateFactory.FairyGUI_GTweenCallback_Event(func, self);
                FairyGUI.GTweenCallback result = new FairyGUI.GTweenCallback(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against GTweenCallback, not GTweenCallback1.
    /// </summary>
    private bool Check_FairyGUI_GTweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.GTweenCallback), L, pos);
    }

    private void Push_FairyGUI_GTweenCallback(IntPtr L, FairyGUI.GTweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a GTweenCallback1, which receives the GTweener as its one argument.
    /// </summary>
    public FairyGUI.GTweenCallback1 FairyGUI_GTweenCallback1(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Ignores the GTweener it is given.
            FairyGUI.GTweenCallback1 result = (FairyGUI.GTweener param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_GTweenCallback1_Event obj = new UnityDelegateFactory.FairyGUI_GTweenCallback1_Event(func);
                FairyGUI.GTweenCallback1 result = new FairyGUI.GTweenCallback1(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_GTweenCallback1_Event obj = new UnityDelegateFactory.FairyGUI_GTweenCallback1_Event(func, self);
                FairyGUI.GTweenCallback1 result = new FairyGUI.GTweenCallback1(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against GTweenCallback1.
    /// </summary>
    private bool Check_FairyGUI_GTweenCallback1(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.GTweenCallback1), L, pos);
    }

    private void Push_FairyGUI_GTweenCallback1(IntPtr L, FairyGUI.GTweenCallback1 o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UIObjectFactory.GComponentCreator, a parameterless delegate that returns a value.
    /// </summary>
    public FairyGUI.UIObjectFactory.GComponentCreator FairyGUI_UIObjectFactory_GComponentCreator(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With func null the creator returns null on every call.
            FairyGUI.UIObjectFactory.GComponentCreator result = () =>
            {
                return null;
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event obj = new UnityDelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event(func);
                // Call here takes no arguments and must return a value compatible with
                // GComponentCreator's return type.
                FairyGUI.UIObjectFactory.GComponentCreator result = new FairyGUI.UIObjectFactory.GComponentCreator(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event obj = new UnityDelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event(func, self);
                FairyGUI.UIObjectFactory.GComponentCreator result = new FairyGUI.UIObjectFactory.GComponentCreator(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the nested GComponentCreator Type.
    /// </summary>
    private bool Check_FairyGUI_UIObjectFactory_GComponentCreator(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIObjectFactory.GComponentCreator), L, pos);
    }

    private void Push_FairyGUI_UIObjectFactory_GComponentCreator(IntPtr L, FairyGUI.UIObjectFactory.GComponentCreator o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UIObjectFactory.GLoaderCreator, parameterless with a return value like
    /// GComponentCreator, but a separate type.
    /// </summary>
    public FairyGUI.UIObjectFactory.GLoaderCreator FairyGUI_UIObjectFactory_GLoaderCreator(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback creator always returns null.
            FairyGUI.UIObjectFactory.GLoaderCreator result = () =>
            {
                return null;
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event obj = new UnityDelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event(func);
                FairyGUI.UIObjectFactory.GLoaderCreator result = new FairyGUI.UIObjectFactory.GLoaderCreator(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event obj = new UnityDelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event(func, self);
                FairyGUI.UIObjectFactory.GLoaderCreator result = new FairyGUI.UIObjectFactory.GLoaderCreator(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the nested GLoaderCreator Type.
    /// </summary>
    private bool Check_FairyGUI_UIObjectFactory_GLoaderCreator(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIObjectFactory.GLoaderCreator), L, pos);
    }

    private void Push_FairyGUI_UIObjectFactory_GLoaderCreator(IntPtr L, FairyGUI.UIObjectFactory.GLoaderCreator o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UIConfig.SoundLoader taking a string and returning a value.
    /// </summary>
    public FairyGUI.UIConfig.SoundLoader FairyGUI_UIConfig_SoundLoader(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback returns null for any string, e.g. both "a" and an empty string give
            // null.
            FairyGUI.UIConfig.SoundLoader result = (string param0) =>
            {
                return null;
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.FairyGUI_UIConfig_SoundLoader_Event obj = new UnityDelegateFactory.FairyGUI_UIConfig_SoundLoader_Event(func);
                FairyGUI.UIConfig.SoundLoader result = new FairyGUI.UIConfig.SoundLoader(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.FairyGUI_UIConfig_SoundLoader_Event obj = new UnityDelegateFactory.FairyGUI_UIConfig_SoundLoader_Event(func, self);
                FairyGUI.UIConfig.SoundLoader result = new FairyGUI.UIConfig.SoundLoader(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the nested UIConfig.SoundLoader Type.
    /// </summary>
    private bool Check_FairyGUI_UIConfig_SoundLoader(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIConfig.SoundLoader), L, pos);
    }

    private void Push_FairyGUI_UIConfig_SoundLoader(IntPtr L, FairyGUI.UIConfig.SoundLoader o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Spine.Unity.UpdateBonesDelegate receiving an ISkeletonAnimation; the wrapping
    /// pattern is the same as for the FairyGUI types.
    /// </summary>
    public Spine.Unity.UpdateBonesDelegate Spine_Unity_UpdateBonesDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Ignores the ISkeletonAnimation argument.
            Spine.Unity.UpdateBonesDelegate result = (Spine.Unity.ISkeletonAnimation param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.Spine_Unity_UpdateBonesDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_UpdateBonesDelegate_Event(func);
                Spine.Unity.UpdateBonesDelegate result = new Spine.Unity.UpdateBonesDelegate(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.Spine_Unity_UpdateBonesDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_UpdateBonesDelegate_Event(func, self);
                Spine.Unity.UpdateBonesDelegate result = new Spine.Unity.UpdateBonesDelegate(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the Spine.Unity.UpdateBonesDelegate Type.
    /// </summary>
    private bool Check_Spine_Unity_UpdateBonesDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.UpdateBonesDelegate), L, pos);
    }

    private void Push_Spine_Unity_UpdateBonesDelegate(IntPtr L, Spine.Unity.UpdateBonesDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a SkeletonRenderer.InstructionDelegate receiving a SkeletonRendererInstruction.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.InstructionDelegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A no-op fallback for any instruction argument.
            Spine.Unity.SkeletonRenderer.InstructionDelegate result = (Spine.Unity.SkeletonRendererInstruction param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.Spine_Unity_SkeletonRenderer_InstructionDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func);
                Spine.Unity.SkeletonRenderer.InstructionDelegate result = new Spine.Unity.SkeletonRenderer.InstructionDelegate(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.Spine_Unity_SkeletonRenderer_InstructionDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func, self);
                Spine.Unity.SkeletonRenderer.InstructionDelegate result = new Spine.Unity.SkeletonRenderer.InstructionDelegate(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the nested InstructionDelegate Type.
    /// </summary>
    private bool Check_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), L, pos);
    }

    private void Push_Spine_Unity_SkeletonRenderer_InstructionDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.InstructionDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Spine.Unity.MeshGeneratorDelegate receiving MeshGeneratorBuffers.
    /// </summary>
    public Spine.Unity.MeshGeneratorDelegate Spine_Unity_MeshGeneratorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Ignores the MeshGeneratorBuffers argument.
            Spine.Unity.MeshGeneratorDelegate result = (Spine.Unity.MeshGeneratorBuffers param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.Spine_Unity_MeshGeneratorDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_MeshGeneratorDelegate_Event(func);
                Spine.Unity.MeshGeneratorDelegate result = new Spine.Unity.MeshGeneratorDelegate(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.Spine_Unity_MeshGeneratorDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_MeshGeneratorDelegate_Event(func, self);
                Spine.Unity.MeshGeneratorDelegate result = new Spine.Unity.MeshGeneratorDelegate(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the MeshGeneratorDelegate Type.
    /// </summary>
    private bool Check_Spine_Unity_MeshGeneratorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.MeshGeneratorDelegate), L, pos);
    }

    private void Push_Spine_Unity_MeshGeneratorDelegate(IntPtr L, Spine.Unity.MeshGeneratorDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a SkeletonRenderer.SkeletonRendererDelegate receiving the SkeletonRenderer.
    /// </summary>
    public Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A no-op fallback for any SkeletonRenderer argument.
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = (Spine.Unity.SkeletonRenderer param0) =>
            {
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func);
                Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = new Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event obj = new UnityDelegateFactory.Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func, self);
                Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate result = new Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the nested SkeletonRendererDelegate Type.
    /// </summary>
    private bool Check_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), L, pos);
    }

    private void Push_Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(IntPtr L, Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Func&lt;string, bool&gt;, the only non-library-specific delegate here, using the
    /// same null and flag rules as the others.
    /// </summary>
    public Func<string, bool> System_Func_string_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback returns false for any string, e.g. "abc", an empty string and null all
            // give false.
            Func<string, bool> result = (string param0) =>
            {
                return false;
            };
            return result;
        }
        else
        {
            if (flag == false)
            {
                UnityDelegateFactory.System_Func_string_bool_Event obj = new UnityDelegateFactory.System_Func_string_bool_Event(func);
                // Call must take a string and return bool to fit Func<string, bool>.
                Func<string, bool> result = new Func<string, bool>(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.System_Func_string_bool_Event obj = new UnityDelegateFactory.System_Func_string_bool_Event(func, self);
                Func<string, bool> result = new Func<string, bool>(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks against the closed generic Type Func&lt;string, bool&gt;, so a delegate of another
    /// Func shape gets its own type identity in the check.
    /// </summary>
    private bool Check_System_Func_string_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<string, bool>), L, pos);
    }

    /// <summary>
    /// Same pass-through to ToLua.Push as every other Push_ helper here.
    /// </summary>
    private void Push_System_Func_string_bool(IntPtr L, Func<string, bool> o)
    {
        ToLua.Push(L, o);
    }
}
