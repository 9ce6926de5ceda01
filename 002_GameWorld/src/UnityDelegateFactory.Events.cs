/*
 * Holds the adapters that turn Lua functions into CLR delegates: a DelegateCreate signature for
 * per-type factory functions, the dict that maps a delegate Type to its factory, one shared
 * factory instance, and a nested LuaDelegate subclass for each supported delegate type. Every
 * adapter keeps the script function from its constructor, optionally together with a LuaTable.
 * Each exposes Call and CallWithSelf with exactly the parameter list and return type of its
 * delegate, so either method can be that delegate's target. The covered types include tween
 * getters and setters and callbacks for FairyGUI, Spine, audio, video and application events.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class UnityDelegateFactory
{
    /// <summary>
    /// Builds a delegate of one registered type around a script function; self and flag as in
    /// the factory members.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Delegate type to factory, filled by Register.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();

    /// <summary>
    /// The factory members are instance methods; Register binds them on this one instance.
    /// </summary>
    static UnityDelegateFactory factory = new UnityDelegateFactory();

    // Each *_Event is the LuaDelegate target of one delegate type: Call passes the arguments
    // on, CallWithSelf passes self first; a returned value is read back as the result type.
    public class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        /// <summary>
        /// There are two constructors to match the two call forms: this one takes only the script
        /// function, and the next one also takes the table that CallWithSelf passes as the first
        /// argument.
        /// </summary>
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public float Call()
        {
            // Invoke's last type argument is the result type, so the script is called with no
            // arguments and its return value comes back as the float the getter must supply.
            return func.Invoke<float>();
        }

        public float CallWithSelf()
        {
            // LuaTable is listed as the argument type and float as the result, so a script method
            // of the form function(self) return value end fits here.
            return func.Invoke<LuaTable, float>(self);
        }
    }

    /// <summary>
    /// This is the setter counterpart: the float arrives as the only argument and no result is read
    /// back, so Call is used rather than Invoke.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// With 0.5 passed in, the script runs as f(0.5).
        /// </summary>
        public void Call(float param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(float param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Same shape as the float getter, with the script's result read as a double; it pairs with the
    /// double setter that follows.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public double Call()
        {
            return func.Invoke<double>();
        }

        public double CallWithSelf()
        {
            return func.Invoke<LuaTable, double>(self);
        }
    }

    /// <summary>
    /// Receives the double to apply as its single argument, and CallWithSelf moves it to the second
    /// position behind self.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(double param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(double param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Int getter; converting the script's returned number to int is left to Invoke&lt;int&gt;.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public int Call()
        {
            return func.Invoke<int>();
        }

        public int CallWithSelf()
        {
            return func.Invoke<LuaTable, int>(self);
        }
    }

    /// <summary>
    /// Int setter: a call with 5 reaches the script as f(5), or as f(self, 5) through CallWithSelf.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Unsigned variant of the int getter, differing only in the result type passed to Invoke.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public uint Call()
        {
            return func.Invoke<uint>();
        }

        public uint CallWithSelf()
        {
            return func.Invoke<LuaTable, uint>(self);
        }
    }

    /// <summary>
    /// Unsigned counterpart of the int setter, with an otherwise identical body that forwards the
    /// single value.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(uint param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(uint param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// 64-bit getter whose script result is requested as a long.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public long Call()
        {
            return func.Invoke<long>();
        }

        public long CallWithSelf()
        {
            return func.Invoke<LuaTable, long>(self);
        }
    }

    /// <summary>
    /// Forwards a long value, and CallWithSelf again places self before it.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(long param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(long param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Unsigned 64-bit getter, identical to the long one apart from Invoke's result type.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public ulong Call()
        {
            return func.Invoke<ulong>();
        }

        public ulong CallWithSelf()
        {
            return func.Invoke<LuaTable, ulong>(self);
        }
    }

    /// <summary>
    /// Unsigned 64-bit setter that takes one argument in and reads nothing back.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(ulong param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(ulong param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Returns the script's result as a string; neither method takes a value from the caller, so
    /// the only input the script can get is self.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public string Call()
        {
            return func.Invoke<string>();
        }

        public string CallWithSelf()
        {
            return func.Invoke<LuaTable, string>(self);
        }
    }

    /// <summary>
    /// Passes the string being applied straight to func.Call, including null if the caller hands in
    /// null.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(string param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Struct getter: the script's return value is read back by Invoke as a Vector2 and returned.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector2 Call()
        {
            return func.Invoke<UnityEngine.Vector2>();
        }

        public UnityEngine.Vector2 CallWithSelf()
        {
            return func.Invoke<LuaTable, UnityEngine.Vector2>(self);
        }
    }

    /// <summary>
    /// Receives the Vector2 to apply and reads no result back.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector2 param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Vector3 getter, following the same pattern as the Vector2 one with a three-component result.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector3 Call()
        {
            return func.Invoke<UnityEngine.Vector3>();
        }

        public UnityEngine.Vector3 CallWithSelf()
        {
            return func.Invoke<LuaTable, UnityEngine.Vector3>(self);
        }
    }

    /// <summary>
    /// Vector3 setter, which CallWithSelf calls as f(self, value).
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector3 param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Vector4 getter; the result type given to Invoke is its only difference from the other vector
    /// getters.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Vector4 Call()
        {
            return func.Invoke<UnityEngine.Vector4>();
        }

        public UnityEngine.Vector4 CallWithSelf()
        {
            return func.Invoke<LuaTable, UnityEngine.Vector4>(self);
        }
    }

    /// <summary>
    /// Vector4 setter that forwards one value.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Vector4 param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Rotation getter whose script result is read as a Quaternion.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Quaternion Call()
        {
            return func.Invoke<UnityEngine.Quaternion>();
        }

        public UnityEngine.Quaternion CallWithSelf()
        {
            return func.Invoke<LuaTable, UnityEngine.Quaternion>(self);
        }
    }

    /// <summary>
    /// Rotation setter: the Quaternion is the sole argument, or the second one after self.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Quaternion param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Colour getter whose result is read back as a Color.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Color Call()
        {
            return func.Invoke<UnityEngine.Color>();
        }

        public UnityEngine.Color CallWithSelf()
        {
            return func.Invoke<LuaTable, UnityEngine.Color>(self);
        }
    }

    /// <summary>
    /// Colour setter that forwards the Color to apply.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Color param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Color param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Rect getter; Rect is a struct, so the result reaches the caller by value.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Rect Call()
        {
            return func.Invoke<UnityEngine.Rect>();
        }

        public UnityEngine.Rect CallWithSelf()
        {
            return func.Invoke<LuaTable, UnityEngine.Rect>(self);
        }
    }

    /// <summary>
    /// Rect setter taking one Rect.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Rect param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Rect param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// RectOffset is a reference type, unlike the vector, colour and rect getters above, so the
    /// value returned is an object reference rather than a struct.
    /// </summary>
    public class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.RectOffset Call()
        {
            return func.Invoke<UnityEngine.RectOffset>();
        }

        public UnityEngine.RectOffset CallWithSelf()
        {
            return func.Invoke<LuaTable, UnityEngine.RectOffset>(self);
        }
    }

    /// <summary>
    /// RectOffset setter whose argument is an object reference passed on to the script.
    /// </summary>
    public class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.RectOffset param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Takes no arguments and returns no result, so under CallWithSelf the only input the script
    /// sees is self.
    /// </summary>
    public class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Callback carrying one int: under CallWithSelf, a call with 3 reaches the script as f(self,
    /// 3).
    /// </summary>
    public class DG_Tweening_TweenCallback_int_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Receives the Camera as its only argument.
    /// </summary>
    public class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Camera param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Camera param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// FairyGUI event handler without an event context, with the same body as the parameterless
    /// tween callback.
    /// </summary>
    public class FairyGUI_EventCallback0_Event : LuaDelegate
    {
        public FairyGUI_EventCallback0_Event(LuaFunction func) : base(func) { }
        public FairyGUI_EventCallback0_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Event handler with a context: the EventContext object is forwarded as the single argument.
    /// </summary>
    public class FairyGUI_EventCallback1_Event : LuaDelegate
    {
        public FairyGUI_EventCallback1_Event(LuaFunction func) : base(func) { }
        public FairyGUI_EventCallback1_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(FairyGUI.EventContext param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(FairyGUI.EventContext param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// List rendering callback: the int index comes before the GObject item, and CallWithSelf
    /// shifts both one place right, as f(self, index, item).
    /// </summary>
    public class FairyGUI_ListItemRenderer_Event : LuaDelegate
    {
        public FairyGUI_ListItemRenderer_Event(LuaFunction func) : base(func) { }
        public FairyGUI_ListItemRenderer_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0, FairyGUI.GObject param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(int param0, FairyGUI.GObject param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Takes an int and needs a string back, so Invoke&lt;int, string&gt; is used.
    /// </summary>
    public class FairyGUI_ListItemProvider_Event : LuaDelegate
    {
        public FairyGUI_ListItemProvider_Event(LuaFunction func) : base(func) { }
        public FairyGUI_ListItemProvider_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public string Call(int param0)
        {
            return func.Invoke<int, string>(param0);
        }

        public string CallWithSelf(int param0)
        {
            // With self added, the type list becomes LuaTable, int, string, where the last entry
            // is still the result.
            return func.Invoke<LuaTable, int, string>(self, param0);
        }
    }

    /// <summary>
    /// Completion callback with no arguments and no result.
    /// </summary>
    public class FairyGUI_PlayCompleteCallback_Event : LuaDelegate
    {
        public FairyGUI_PlayCompleteCallback_Event(LuaFunction func) : base(func) { }
        public FairyGUI_PlayCompleteCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Transition hook with no arguments and no result, identical in body to the completion
    /// callback above.
    /// </summary>
    public class FairyGUI_TransitionHook_Event : LuaDelegate
    {
        public FairyGUI_TransitionHook_Event(LuaFunction func) : base(func) { }
        public FairyGUI_TransitionHook_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Timer callback whose single parameter is typed object, so whatever value the caller passes,
    /// null included, goes on to func.Call.
    /// </summary>
    public class FairyGUI_TimerCallback_Event : LuaDelegate
    {
        public FairyGUI_TimerCallback_Event(LuaFunction func) : base(func) { }
        public FairyGUI_TimerCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(object param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(object param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Parameterless callback for FairyGUI tweens.
    /// </summary>
    public class FairyGUI_GTweenCallback_Event : LuaDelegate
    {
        public FairyGUI_GTweenCallback_Event(LuaFunction func) : base(func) { }
        public FairyGUI_GTweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Tween callback that forwards its GTweener argument.
    /// </summary>
    public class FairyGUI_GTweenCallback1_Event : LuaDelegate
    {
        public FairyGUI_GTweenCallback1_Event(LuaFunction func) : base(func) { }
        public FairyGUI_GTweenCallback1_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(FairyGUI.GTweener param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(FairyGUI.GTweener param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Resource loader adapter: the three inputs go to the script, and its single result is the
    /// loaded object.
    /// </summary>
    public class FairyGUI_UIPackage_LoadResource_Event : LuaDelegate
    {
        public FairyGUI_UIPackage_LoadResource_Event(LuaFunction func) : base(func) { }
        public FairyGUI_UIPackage_LoadResource_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public UnityEngine.Object Call(string param0, string param1, Type param2, out FairyGUI.DestroyMethod param3)
        {
            // C# requires an out parameter to be assigned before the method returns, and the
            // script cannot supply it, so the destroy method here is always the enum's default.
            // UIManager.LoadResource2, by contrast, sets DestroyMethod.None explicitly.
            param3 = default(FairyGUI.DestroyMethod);
            // The out parameter is left out of the argument list, and Invoke's last type argument,
            // UnityEngine.Object, is the result.
            return func.Invoke<string, string, Type, UnityEngine.Object>(param0, param1, param2);
        }

        public UnityEngine.Object CallWithSelf(string param0, string param1, Type param2, out FairyGUI.DestroyMethod param3)
        {
            // Same out-parameter handling as Call, with self added ahead of the three inputs.
            param3 = default(FairyGUI.DestroyMethod);
            return func.Invoke<LuaTable, string, string, Type, UnityEngine.Object>(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Forwards one GObject to the script and reads no result back.
    /// </summary>
    public class FairyGUI_UIPackage_CreateObjectCallback_Event : LuaDelegate
    {
        public FairyGUI_UIPackage_CreateObjectCallback_Event(LuaFunction func) : base(func) { }
        public FairyGUI_UIPackage_CreateObjectCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(FairyGUI.GObject param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(FairyGUI.GObject param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Forwards the UnityEngine.Object it receives; UIManager.LoadResource2 calls a callback of
    /// this type with the asset it loaded.
    /// </summary>
    public class FairyGUI_UIPackage_loadCompleteCallback_Event : LuaDelegate
    {
        public FairyGUI_UIPackage_loadCompleteCallback_Event(LuaFunction func) : base(func) { }
        public FairyGUI_UIPackage_loadCompleteCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Object param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Object param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Pool initialisation callback that takes one GObject in and returns nothing.
    /// </summary>
    public class FairyGUI_GObjectPool_InitCallbackDelegate_Event : LuaDelegate
    {
        public FairyGUI_GObjectPool_InitCallbackDelegate_Event(LuaFunction func) : base(func) { }
        public FairyGUI_GObjectPool_InitCallbackDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(FairyGUI.GObject param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(FairyGUI.GObject param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Creator callback that takes no arguments and returns the script's result as the GComponent.
    /// </summary>
    public class FairyGUI_UIObjectFactory_GComponentCreator_Event : LuaDelegate
    {
        public FairyGUI_UIObjectFactory_GComponentCreator_Event(LuaFunction func) : base(func) { }
        public FairyGUI_UIObjectFactory_GComponentCreator_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public FairyGUI.GComponent Call()
        {
            return func.Invoke<FairyGUI.GComponent>();
        }

        public FairyGUI.GComponent CallWithSelf()
        {
            return func.Invoke<LuaTable, FairyGUI.GComponent>(self);
        }
    }

    /// <summary>
    /// Same as the component creator, with the result read as a GLoader.
    /// </summary>
    public class FairyGUI_UIObjectFactory_GLoaderCreator_Event : LuaDelegate
    {
        public FairyGUI_UIObjectFactory_GLoaderCreator_Event(LuaFunction func) : base(func) { }
        public FairyGUI_UIObjectFactory_GLoaderCreator_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public FairyGUI.GLoader Call()
        {
            return func.Invoke<FairyGUI.GLoader>();
        }

        public FairyGUI.GLoader CallWithSelf()
        {
            return func.Invoke<LuaTable, FairyGUI.GLoader>(self);
        }
    }

    /// <summary>
    /// Sound loader that takes a string and returns the script's result as an NAudioClip.
    /// </summary>
    public class FairyGUI_UIConfig_SoundLoader_Event : LuaDelegate
    {
        public FairyGUI_UIConfig_SoundLoader_Event(LuaFunction func) : base(func) { }
        public FairyGUI_UIConfig_SoundLoader_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public FairyGUI.NAudioClip Call(string param0)
        {
            return func.Invoke<string, FairyGUI.NAudioClip>(param0);
        }

        public FairyGUI.NAudioClip CallWithSelf(string param0)
        {
            return func.Invoke<LuaTable, string, FairyGUI.NAudioClip>(self, param0);
        }
    }

    /// <summary>
    /// Receives an ISkeletonAnimation interface value as its single argument.
    /// </summary>
    public class Spine_Unity_UpdateBonesDelegate_Event : LuaDelegate
    {
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.ISkeletonAnimation param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.ISkeletonAnimation param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Forwards the MeshGeneratorBuffers object to the script.
    /// </summary>
    public class Spine_Unity_MeshGeneratorDelegate_Event : LuaDelegate
    {
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_MeshGeneratorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.MeshGeneratorBuffers param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.MeshGeneratorBuffers param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Forwards a SkeletonRendererInstruction object.
    /// </summary>
    public class Spine_Unity_SkeletonRenderer_InstructionDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.SkeletonRendererInstruction param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.SkeletonRendererInstruction param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Forwards one SkeletonRenderer argument.
    /// </summary>
    public class Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.Unity.SkeletonRenderer param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.Unity.SkeletonRenderer param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Func&lt;string, bool&gt;: the string goes in and the script's result is read as a bool;
    /// System_Predicate_string_Event below has the same body.
    /// </summary>
    public class System_Func_string_bool_Event : LuaDelegate
    {
        public System_Func_string_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_string_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public bool Call(string param0)
        {
            return func.Invoke<string, bool>(param0);
        }

        public bool CallWithSelf(string param0)
        {
            return func.Invoke<LuaTable, string, bool>(self, param0);
        }
    }

    /// <summary>
    /// Spine track callback with a single TrackEntry argument.
    /// </summary>
    public class Spine_AnimationState_TrackEntryDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.TrackEntry param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(Spine.TrackEntry param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Track event callback: the TrackEntry comes first, then the Spine.Event, and under
    /// CallWithSelf self precedes both.
    /// </summary>
    public class Spine_AnimationState_TrackEntryEventDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func) : base(func) { }
        public Spine_AnimationState_TrackEntryEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Spine.TrackEntry param0, Spine.Event param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(Spine.TrackEntry param0, Spine.Event param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// PCM reader callback: the float array is handed to the script as its only argument, and no
    /// result is read back.
    /// </summary>
    public class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(float[] param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(float[] param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// PCM position callback with one int argument.
    /// </summary>
    public class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(int param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(int param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Predicate&lt;string&gt;: same argument and result types as the Func&lt;string, bool&gt;
    /// adapter above, differing only in the delegate it serves.
    /// </summary>
    public class System_Predicate_string_Event : LuaDelegate
    {
        public System_Predicate_string_Event(LuaFunction func) : base(func) { }
        public System_Predicate_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public bool Call(string param0)
        {
            return func.Invoke<string, bool>(param0);
        }

        public bool CallWithSelf(string param0)
        {
            return func.Invoke<LuaTable, string, bool>(self, param0);
        }
    }

    /// <summary>
    /// Action&lt;string&gt;: forwards the string and reads nothing back.
    /// </summary>
    public class System_Action_string_Event : LuaDelegate
    {
        public System_Action_string_Event(LuaFunction func) : base(func) { }
        public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(string param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Comparison&lt;string&gt; expects an int that is negative when param0 sorts before param1,
    /// zero when they are equal and positive otherwise. For "a" and "b" the script should return a
    /// negative number such as -1.
    /// </summary>
    public class System_Comparison_string_Event : LuaDelegate
    {
        public System_Comparison_string_Event(LuaFunction func) : base(func) { }
        public System_Comparison_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public int Call(string param0, string param1)
        {
            return func.Invoke<string, string, int>(param0, param1);
        }

        public int CallWithSelf(string param0, string param1)
        {
            // With self, the type list is LuaTable, string, string, int, and the last entry is the
            // result.
            return func.Invoke<LuaTable, string, string, int>(self, param0, param1);
        }
    }

    /// <summary>
    /// Forwards the RectTransform passed in as the single argument.
    /// </summary>
    public class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.RectTransform param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.RectTransform param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Parameterless UnityAction that takes no arguments and returns no result.
    /// </summary>
    public class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Low-memory callback with no arguments.
    /// </summary>
    public class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Three arguments in the delegate's order, string, bool and string, which match Unity's
    /// advertising identifier, tracking flag and error message.
    /// </summary>
    public class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, bool param1, string param2)
        {
            func.Call(param0, param1, param2);
        }

        public void CallWithSelf(string param0, bool param1, string param2)
        {
            func.Call(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Log callback arguments in order: message, stack trace and LogType, as Unity's
    /// Application.LogCallback defines them.
    /// </summary>
    public class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(string param0, string param1, UnityEngine.LogType param2)
        {
            func.Call(param0, param1, param2);
        }

        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
        {
            func.Call(self, param0, param1, param2);
        }
    }

    /// <summary>
    /// Font texture rebuild callback without arguments.
    /// </summary>
    public class UnityEngine_Font_FontTextureRebuildCallback_Event : LuaDelegate
    {
        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.Call(self);
        }
    }

    /// <summary>
    /// Action&lt;Font&gt;: forwards the Font argument.
    /// </summary>
    public class System_Action_UnityEngine_Font_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Font_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Font_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Font param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Font param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Video player event that forwards the VideoPlayer as its single argument.
    /// </summary>
    public class UnityEngine_Video_VideoPlayer_EventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Video.VideoPlayer param0)
        {
            func.Call(param0);
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0)
        {
            func.Call(self, param0);
        }
    }

    /// <summary>
    /// Error event: the VideoPlayer comes first, then the error message string.
    /// </summary>
    public class UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Video.VideoPlayer param0, string param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, string param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Time event: the VideoPlayer and a double time value, in that order.
    /// </summary>
    public class UnityEngine_Video_VideoPlayer_TimeEventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Video.VideoPlayer param0, double param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, double param1)
        {
            func.Call(self, param0, param1);
        }
    }

    /// <summary>
    /// Frame-ready event: the VideoPlayer and a long frame index, in that order, so under
    /// CallWithSelf the script sees f(self, player, index).
    /// </summary>
    public class UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(UnityEngine.Video.VideoPlayer param0, long param1)
        {
            func.Call(param0, param1);
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, long param1)
        {
            func.Call(self, param0, param1);
        }
    }
}
