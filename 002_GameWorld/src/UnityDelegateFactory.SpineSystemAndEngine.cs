/*
 * Builds delegates that run Lua functions, covering Spine animation callbacks, Unity audio,
 * layout, event, application, font and video callbacks, and three string-typed System delegates.
 * It also checks and pushes those delegate types on the Lua stack. Each delegate type here has
 * three members: a factory that takes a LuaFunction, a LuaTable and a flag; a Check_ method that
 * asks TypeChecker whether the value at a stack position fits that type; and a Push_ method that
 * hands a delegate to ToLua.Push. A factory returns a do-nothing delegate when func is null.
 * Otherwise it wraps func in that type's nested _Event object, binds the delegate to the object's
 * Call or CallWithSelf, and writes the delegate's MethodInfo into the object's method field. Each
 * factory call creates its own wrapper, so delegates share no state.
 */
using LuaInterface;
using System;

public partial class UnityDelegateFactory
{
    /// <summary>
    /// Turns a Lua function into a Spine TrackEntryDelegate. When func is null the result is a
    /// no-op rather than null, so callers can invoke or subscribe it without their own null check.
    /// Otherwise flag chooses which wrapper entry point the delegate is bound to.
    /// </summary>
    public Spine.AnimationState.TrackEntryDelegate Spine_AnimationState_TrackEntryDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty body ignores the TrackEntry it is given, and self and flag play no part on
            // this path.
            Spine.AnimationState.TrackEntryDelegate result = (Spine.TrackEntry param0) =>
            {
            };
            return result;
        }
        else
        {
            // self is read only when flag is true. With flag false, a non-null self is dropped
            // because only the one-argument wrapper constructor is used.
            if (flag == false)
            {
                // The wrapper holds func, and it is the delegate's target, so it lives as long as
                // the delegate is referenced.
                UnityDelegateFactory.Spine_AnimationState_TrackEntryDelegate_Event obj = new UnityDelegateFactory.Spine_AnimationState_TrackEntryDelegate_Event(func);
                Spine.AnimationState.TrackEntryDelegate result = new Spine.AnimationState.TrackEntryDelegate(obj.Call);
                // result.Method is the MethodInfo of obj.Call, the instance method just bound.
                // Storing it puts that entry point on the wrapper next to func.
                obj.method = result.Method;
                return result;
            }
            else
            {
                // The two-argument constructor keeps self alongside func, and the delegate binds
                // CallWithSelf instead of Call. The two branches therefore differ both in what the
                // wrapper stores and in which method runs.
                UnityDelegateFactory.Spine_AnimationState_TrackEntryDelegate_Event obj = new UnityDelegateFactory.Spine_AnimationState_TrackEntryDelegate_Event(func, self);
                Spine.AnimationState.TrackEntryDelegate result = new Spine.AnimationState.TrackEntryDelegate(obj.CallWithSelf);
                // This can only be set after the delegate exists, because result.Method is read
                // from it. In this branch it names CallWithSelf.
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// L is the native Lua state pointer and pos a stack index. The answer comes entirely from
    /// TypeChecker.CheckDelegateType, called with the TrackEntryDelegate Type.
    /// </summary>
    private bool Check_Spine_AnimationState_TrackEntryDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryDelegate), L, pos);
    }

    private void Push_Spine_AnimationState_TrackEntryDelegate(IntPtr L, Spine.AnimationState.TrackEntryDelegate o)
    {
        // No _Event wrapper is built here. The delegate value is passed as it is, and the
        // conversion is left to ToLua.Push.
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three-way choice for Spine callbacks that carry both a TrackEntry and a Spine.Event.
    /// Both arguments reach Lua only through the wrapper's Call or CallWithSelf.
    /// </summary>
    public Spine.AnimationState.TrackEntryEventDelegate Spine_AnimationState_TrackEntryEventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op drops both the TrackEntry and the Event, so an event routed to it has no
            // effect.
            Spine.AnimationState.TrackEntryEventDelegate result = (Spine.TrackEntry param0, Spine.Event param1) =>
            {
            };
            return result;
        }
        else
        {
            // flag false binds Call with func alone. flag true binds CallWithSelf, with self
            // stored on the wrapper.
            if (flag == false)
            {
                UnityDelegateFactory.Spine_AnimationState_TrackEntryEventDelegate_Event obj = new UnityDelegateFactory.Spine_AnimationState_TrackEntryEventDelegate_Event(func);
                Spine.AnimationState.TrackEntryEventDelegate result = new Spine.AnimationState.TrackEntryEventDelegate(obj.Call);
                // Records the MethodInfo of the just-bound Call on this delegate type's own
                // wrapper class.
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.Spine_AnimationState_TrackEntryEventDelegate_Event obj = new UnityDelegateFactory.Spine_AnimationState_TrackEntryEventDelegate_Event(func, self);
                Spine.AnimationState.TrackEntryEventDelegate result = new Spine.AnimationState.TrackEntryEventDelegate(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    /// <summary>
    /// Checks the stack slot against TrackEntryEventDelegate, a different Type from the one checked
    /// above, even though both are Spine track callbacks.
    /// </summary>
    private bool Check_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Spine.AnimationState.TrackEntryEventDelegate), L, pos);
    }

    private void Push_Spine_AnimationState_TrackEntryEventDelegate(IntPtr L, Spine.AnimationState.TrackEntryEventDelegate o)
    {
        // Pushes the two-argument Spine delegate as given.
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for AudioClip.PCMReaderCallback, whose single argument is a float array. That array
    /// is what the Lua side sees through the wrapper.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op writes nothing into the array. For a 1024-element buffer, every element
            // still holds its prior value after the call.
            UnityEngine.AudioClip.PCMReaderCallback result = (float[] param0) =>
            {
            };
            return result;
        }
        else
        {
            // With flag false, self is never stored, even if the caller passed a table.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event obj = new UnityDelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event(func);
                UnityEngine.AudioClip.PCMReaderCallback result = new UnityEngine.AudioClip.PCMReaderCallback(obj.Call);
                // This is the MethodInfo of the wrapper's Call, taken from the delegate just
                // created.
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event obj = new UnityDelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
                UnityEngine.AudioClip.PCMReaderCallback result = new UnityEngine.AudioClip.PCMReaderCallback(obj.CallWithSelf);
                // In the self branch the stored MethodInfo names CallWithSelf, so the field tells
                // the two binding modes apart.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        // Type test for the PCM reader callback at stack index pos of state L.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
    }

    private void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for AudioClip.PCMSetPositionCallback, whose int argument is handed to Lua through
    /// the wrapper.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The position value is ignored, so a position change routed here does nothing.
            UnityEngine.AudioClip.PCMSetPositionCallback result = (int param0) =>
            {
            };
            return result;
        }
        else
        {
            // The branch choice and the bookkeeping match the other factories. Only the wrapper
            // class and the delegate type change.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event obj = new UnityDelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
                UnityEngine.AudioClip.PCMSetPositionCallback result = new UnityEngine.AudioClip.PCMSetPositionCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                // func and self are kept together on one wrapper instance created for this call.
                UnityDelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event obj = new UnityDelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
                UnityEngine.AudioClip.PCMSetPositionCallback result = new UnityEngine.AudioClip.PCMSetPositionCallback(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        // Type test for the set-position callback.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
    }

    private void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Predicate&lt;string&gt;. It is the first delegate in this file with a return
    /// value, so the null case must choose a result.
    /// </summary>
    public Predicate<string> System_Predicate_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Answers false for every string. List<string>.Find over {"a","b"} then yields null,
            // and RemoveAll removes nothing.
            Predicate<string> result = (string param0) =>
            {
                return false;
            };
            return result;
        }
        else
        {
            // When func is non-null, the bool result comes from the wrapper's Call or
            // CallWithSelf.
            if (flag == false)
            {
                UnityDelegateFactory.System_Predicate_string_Event obj = new UnityDelegateFactory.System_Predicate_string_Event(func);
                Predicate<string> result = new Predicate<string>(obj.Call);
                // Records the bound method so the wrapper carries it along with func.
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.System_Predicate_string_Event obj = new UnityDelegateFactory.System_Predicate_string_Event(func, self);
                Predicate<string> result = new Predicate<string>(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_System_Predicate_string(IntPtr L, int pos)
    {
        // Type test for Predicate<string>, using the closed generic type.
        return TypeChecker.CheckDelegateType(typeof(Predicate<string>), L, pos);
    }

    private void Push_System_Predicate_string(IntPtr L, Predicate<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;string&gt;. The string argument reaches Lua through the wrapper.
    /// </summary>
    public Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Ignores the string, so a null func yields a callback that can be invoked any number
            // of times with no effect.
            Action<string> result = (string param0) =>
            {
            };
            return result;
        }
        else
        {
            // flag false keeps only func. flag true also keeps self.
            if (flag == false)
            {
                UnityDelegateFactory.System_Action_string_Event obj = new UnityDelegateFactory.System_Action_string_Event(func);
                Action<string> result = new Action<string>(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.System_Action_string_Event obj = new UnityDelegateFactory.System_Action_string_Event(func, self);
                // Binds CallWithSelf, so self travels with every invocation of this Action.
                Action<string> result = new Action<string>(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_System_Action_string(IntPtr L, int pos)
    {
        // Type test for Action<string>.
        return TypeChecker.CheckDelegateType(typeof(Action<string>), L, pos);
    }

    private void Push_System_Action_string(IntPtr L, Action<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Comparison&lt;string&gt;, whose int result orders two strings.
    /// </summary>
    public Comparison<string> System_Comparison_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Reports every pair as equal: Compare("b","a") gives 0. A sort using it has no
            // ordering to apply, and List.Sort is not stable, so the input order is not guaranteed
            // to survive.
            Comparison<string> result = (string param0, string param1) =>
            {
                return 0;
            };
            return result;
        }
        else
        {
            // When func is non-null, the ordering comes from the wrapper's Call or CallWithSelf.
            if (flag == false)
            {
                UnityDelegateFactory.System_Comparison_string_Event obj = new UnityDelegateFactory.System_Comparison_string_Event(func);
                Comparison<string> result = new Comparison<string>(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.System_Comparison_string_Event obj = new UnityDelegateFactory.System_Comparison_string_Event(func, self);
                // The self branch binds CallWithSelf, the same as every other factory here.
                Comparison<string> result = new Comparison<string>(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_System_Comparison_string(IntPtr L, int pos)
    {
        // Type test for Comparison<string>.
        return TypeChecker.CheckDelegateType(typeof(Comparison<string>), L, pos);
    }

    private void Push_System_Comparison_string(IntPtr L, Comparison<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for RectTransform.ReapplyDrivenProperties, whose single argument is the
    /// RectTransform concerned.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op receives the RectTransform and leaves it untouched.
            UnityEngine.RectTransform.ReapplyDrivenProperties result = (UnityEngine.RectTransform param0) =>
            {
            };
            return result;
        }
        else
        {
            // The same flag split as above decides which wrapper entry point is used.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event obj = new UnityDelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
                UnityEngine.RectTransform.ReapplyDrivenProperties result = new UnityEngine.RectTransform.ReapplyDrivenProperties(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event obj = new UnityDelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
                UnityEngine.RectTransform.ReapplyDrivenProperties result = new UnityEngine.RectTransform.ReapplyDrivenProperties(obj.CallWithSelf);
                // Stores the MethodInfo of CallWithSelf for this layout callback's wrapper.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos)
    {
        // Type test for the RectTransform callback.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
    }

    private void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the parameterless UnityAction, so the wrapper forwards no arguments from C#.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty lambda is a valid UnityAction that does nothing when invoked.
            UnityEngine.Events.UnityAction result = () =>
            {
            };
            return result;
        }
        else
        {
            // flag false ignores self, even for a parameterless callback.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Events_UnityAction_Event obj = new UnityDelegateFactory.UnityEngine_Events_UnityAction_Event(func);
                UnityEngine.Events.UnityAction result = new UnityEngine.Events.UnityAction(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Events_UnityAction_Event obj = new UnityDelegateFactory.UnityEngine_Events_UnityAction_Event(func, self);
                UnityEngine.Events.UnityAction result = new UnityEngine.Events.UnityAction(obj.CallWithSelf);
                // Records CallWithSelf as the bound method of this UnityAction.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        // Type test for UnityEngine.Events.UnityAction.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Application.LowMemoryCallback, which takes no arguments.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With a null func, the low-memory notification runs an empty body.
            UnityEngine.Application.LowMemoryCallback result = () =>
            {
            };
            return result;
        }
        else
        {
            // The only input on the non-null path is which wrapper method to bind.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Application_LowMemoryCallback_Event obj = new UnityDelegateFactory.UnityEngine_Application_LowMemoryCallback_Event(func);
                UnityEngine.Application.LowMemoryCallback result = new UnityEngine.Application.LowMemoryCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Application_LowMemoryCallback_Event obj = new UnityDelegateFactory.UnityEngine_Application_LowMemoryCallback_Event(func, self);
                UnityEngine.Application.LowMemoryCallback result = new UnityEngine.Application.LowMemoryCallback(obj.CallWithSelf);
                // Stores the MethodInfo of the self-bound entry point.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        // Type test for the low-memory callback type.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }

    private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Application.AdvertisingIdentifierCallback, which takes two strings with a bool
    /// between them.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // All three arguments are discarded by the no-op.
            UnityEngine.Application.AdvertisingIdentifierCallback result = (string param0, bool param1, string param2) =>
            {
            };
            return result;
        }
        else
        {
            // On the non-null path, the three values go to Lua only through the wrapper's Call or
            // CallWithSelf.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event obj = new UnityDelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
                UnityEngine.Application.AdvertisingIdentifierCallback result = new UnityEngine.Application.AdvertisingIdentifierCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event obj = new UnityDelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
                UnityEngine.Application.AdvertisingIdentifierCallback result = new UnityEngine.Application.AdvertisingIdentifierCallback(obj.CallWithSelf);
                // Written after binding, because the MethodInfo is read from the finished
                // delegate.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        // Type test for the advertising-identifier callback.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }

    private void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Application.LogCallback, which takes two strings and a LogType.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a handler that drops the two strings and the LogType.
            UnityEngine.Application.LogCallback result = (string param0, string param1, UnityEngine.LogType param2) =>
            {
            };
            return result;
        }
        else
        {
            // The split mirrors the other factories, with self kept only when flag is true.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Application_LogCallback_Event obj = new UnityDelegateFactory.UnityEngine_Application_LogCallback_Event(func);
                UnityEngine.Application.LogCallback result = new UnityEngine.Application.LogCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Application_LogCallback_Event obj = new UnityDelegateFactory.UnityEngine_Application_LogCallback_Event(func, self);
                // Binds CallWithSelf on a wrapper that holds both func and self.
                UnityEngine.Application.LogCallback result = new UnityEngine.Application.LogCallback(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        // Type test for Application.LogCallback.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }

    private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Font.FontTextureRebuildCallback, which takes no arguments.
    /// </summary>
    public UnityEngine.Font.FontTextureRebuildCallback UnityEngine_Font_FontTextureRebuildCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Does nothing, so a font texture rebuild routed here has no Lua side.
            UnityEngine.Font.FontTextureRebuildCallback result = () =>
            {
            };
            return result;
        }
        else
        {
            // flag chooses between Call and CallWithSelf on a fresh wrapper.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event obj = new UnityDelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event(func);
                UnityEngine.Font.FontTextureRebuildCallback result = new UnityEngine.Font.FontTextureRebuildCallback(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event obj = new UnityDelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event(func, self);
                UnityEngine.Font.FontTextureRebuildCallback result = new UnityEngine.Font.FontTextureRebuildCallback(obj.CallWithSelf);
                // Stores the bound method's MethodInfo on this wrapper.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, int pos)
    {
        // Type test for the font-rebuild callback.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Font.FontTextureRebuildCallback), L, pos);
    }

    private void Push_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, UnityEngine.Font.FontTextureRebuildCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;UnityEngine.Font&gt;. It differs from FontTextureRebuildCallback above
    /// in carrying the Font as an argument.
    /// </summary>
    public Action<UnityEngine.Font> System_Action_UnityEngine_Font(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The Font argument is ignored by the no-op.
            Action<UnityEngine.Font> result = (UnityEngine.Font param0) =>
            {
            };
            return result;
        }
        else
        {
            // self is stored only in the branch below.
            if (flag == false)
            {
                UnityDelegateFactory.System_Action_UnityEngine_Font_Event obj = new UnityDelegateFactory.System_Action_UnityEngine_Font_Event(func);
                Action<UnityEngine.Font> result = new Action<UnityEngine.Font>(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.System_Action_UnityEngine_Font_Event obj = new UnityDelegateFactory.System_Action_UnityEngine_Font_Event(func, self);
                // Binds CallWithSelf so the Font argument and self reach the wrapper together.
                Action<UnityEngine.Font> result = new Action<UnityEngine.Font>(obj.CallWithSelf);
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_System_Action_UnityEngine_Font(IntPtr L, int pos)
    {
        // Type test for Action<Font>, a different Type from the parameterless font callback.
        return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.Font>), L, pos);
    }

    private void Push_System_Action_UnityEngine_Font(IntPtr L, Action<UnityEngine.Font> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for VideoPlayer.EventHandler, whose single argument is the VideoPlayer.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.EventHandler UnityEngine_Video_VideoPlayer_EventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Accepts the VideoPlayer and does nothing with it.
            UnityEngine.Video.VideoPlayer.EventHandler result = (UnityEngine.Video.VideoPlayer param0) =>
            {
            };
            return result;
        }
        else
        {
            // The same branch structure selects how the wrapper is built.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.EventHandler result = new UnityEngine.Video.VideoPlayer.EventHandler(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event(func, self);
                UnityEngine.Video.VideoPlayer.EventHandler result = new UnityEngine.Video.VideoPlayer.EventHandler(obj.CallWithSelf);
                // Records the MethodInfo of CallWithSelf for this video handler.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, int pos)
    {
        // Type test for the plain VideoPlayer handler.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.EventHandler), L, pos);
    }

    private void Push_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.EventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for VideoPlayer.ErrorEventHandler, which adds a string after the player.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.ErrorEventHandler UnityEngine_Video_VideoPlayer_ErrorEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The player and the string are both dropped when func is null.
            UnityEngine.Video.VideoPlayer.ErrorEventHandler result = (UnityEngine.Video.VideoPlayer param0, string param1) =>
            {
            };
            return result;
        }
        else
        {
            // flag false builds a wrapper from func alone.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.ErrorEventHandler result = new UnityEngine.Video.VideoPlayer.ErrorEventHandler(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func, self);
                UnityEngine.Video.VideoPlayer.ErrorEventHandler result = new UnityEngine.Video.VideoPlayer.ErrorEventHandler(obj.CallWithSelf);
                // Stored after binding, naming CallWithSelf.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, int pos)
    {
        // Type test for the error handler, distinct from the plain handler above.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), L, pos);
    }

    private void Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.ErrorEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for VideoPlayer.TimeEventHandler, which adds a double after the player.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.TimeEventHandler UnityEngine_Video_VideoPlayer_TimeEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The double is ignored along with the player.
            UnityEngine.Video.VideoPlayer.TimeEventHandler result = (UnityEngine.Video.VideoPlayer param0, double param1) =>
            {
            };
            return result;
        }
        else
        {
            // The flag decides between Call and CallWithSelf.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.TimeEventHandler result = new UnityEngine.Video.VideoPlayer.TimeEventHandler(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func, self);
                UnityEngine.Video.VideoPlayer.TimeEventHandler result = new UnityEngine.Video.VideoPlayer.TimeEventHandler(obj.CallWithSelf);
                // Keeps the bound method on the wrapper.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, int pos)
    {
        // Type test for the time handler.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), L, pos);
    }

    private void Push_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.TimeEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for VideoPlayer.FrameReadyEventHandler, which adds a long after the player.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.FrameReadyEventHandler UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A frame-ready signal with, for example, 42 in the long argument has no effect here.
            UnityEngine.Video.VideoPlayer.FrameReadyEventHandler result = (UnityEngine.Video.VideoPlayer param0, long param1) =>
            {
            };
            return result;
        }
        else
        {
            // The same split as the other factories, with self kept only when flag is true.
            if (flag == false)
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func);
                UnityEngine.Video.VideoPlayer.FrameReadyEventHandler result = new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(obj.Call);
                obj.method = result.Method;
                return result;
            }
            else
            {
                UnityDelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event obj = new UnityDelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func, self);
                UnityEngine.Video.VideoPlayer.FrameReadyEventHandler result = new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(obj.CallWithSelf);
                // Records CallWithSelf as the bound method of the frame-ready handler.
                obj.method = result.Method;
                return result;
            }
        }
    }

    private bool Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, int pos)
    {
        // Type test for the frame-ready handler.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), L, pos);
    }

    private void Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.FrameReadyEventHandler o)
    {
        // Pushes the frame-ready delegate as given, with no _Event wrapper created.
        ToLua.Push(L, o);
    }
}
