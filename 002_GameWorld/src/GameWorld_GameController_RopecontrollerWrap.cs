/*
 * Exposes the Ropecontroller component to Lua through tolua: Register builds a Lua class table,
 * and each entry in it routes to one of the static callbacks below. Every callback receives the
 * raw Lua state, reads the instance from stack slot 1 and any new value from slot 2, and returns
 * how many values it pushed back: 0 for method calls and field stores, 1 for field reads and
 * equality. The wrapper keeps no state of its own; every read and write goes straight to the
 * component's fields. Each callback catches any managed exception and hands it to
 * toluaL_exception, which turns it into a Lua error in the calling script.
 */
using System;
using LuaInterface;

public class GameWorld_GameController_RopecontrollerWrap
{
    public static void Register(LuaState L)
    {
        // Opens the class table and links MonoBehaviour as its base, so names not registered here,
        // such as inherited component members, are resolved through the base class's Lua binding.
        L.BeginClass(typeof(global::GameWorld.GameController.Ropecontroller), typeof(global::UnityEngine.MonoBehaviour), null);
        // Method entries take no arguments besides the instance, so Lua calls them with colon
        // syntax, which puts the instance in stack slot 1.
        L.RegFunction("init", init);
        L.RegFunction("setRopeColor", setRopeColor);
        // __eq and __tostring are Lua metamethods, so == and tostring() on a wrapped instance run
        // C# code instead of Lua's default behaviour.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar binds a field name to a getter and setter pair, so reading obj._ropeObj in
        // Lua calls get__ropeObj and assigning it calls set__ropeObj; the names here must match
        // the callbacks below one for one.
        L.RegVar("_ropeObj", get__ropeObj, set__ropeObj);
        L.RegVar("_leftObj", get__leftObj, set__leftObj);
        L.RegVar("_rightObj", get__rightObj, set__rightObj);
        L.RegVar("_ropeSpritObj", get__ropeSpritObj, set__ropeSpritObj);
        L.RegVar("_ropeCenterPos", get__ropeCenterPos, set__ropeCenterPos);
        L.RegVar("_ropeRotateZ", get__ropeRotateZ, set__ropeRotateZ);
        L.RegVar("_ropeScale", get__ropeScale, set__ropeScale);
        L.RegVar("_needDestroy", get__needDestroy, set__needDestroy);
        L.RegVar("_eff", get__eff, set__eff);
        L.RegVar("_showRenderer", get__showRenderer, set__showRenderer);
        L.RegVar("_leftRenderer", get__leftRenderer, set__leftRenderer);
        L.RegVar("_rightRenderer", get__rightRenderer, set__rightRenderer);
        L.RegVar("collision1", get_collision1, set_collision1);
        L.RegVar("collision2", get_collision2, set_collision2);
        L.RegVar("isNoRope", get_isNoRope, set_isNoRope);
        L.RegVar("_ropeStatus", get__ropeStatus, set__ropeStatus);
        // Closes the class table; every registration for this type has to happen before this call.
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets ahead-of-time compiled platforms call this static method as a native
    /// callback from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int init(IntPtr L)
    {
        try
        {
            // Exactly one argument, the instance, is allowed; calling with dot syntax and no self,
            // or passing extra values, raises an error before the component is touched.
            ToLua.CheckArgsCount(L, 1);
            // CheckObject<T> raises a Lua argument error if slot 1 holds a value of some other
            // type.
            global::GameWorld.GameController.Ropecontroller obj = (global::GameWorld.GameController.Ropecontroller)ToLua.CheckObject<global::GameWorld.GameController.Ropecontroller>(L, 1);
            obj.init();
            // No results are pushed, so the Lua call evaluates to nothing.
            return 0;
        }
        catch (Exception e)
        {
            // Turns the managed exception into a Lua error raised in the calling script.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setRopeColor(IntPtr L)
    {
        try
        {
            // Same single-argument contract as init: no color value comes from Lua, so the
            // component decides the color by itself.
            ToLua.CheckArgsCount(L, 1);
            global::GameWorld.GameController.Ropecontroller obj = (global::GameWorld.GameController.Ropecontroller)ToLua.CheckObject<global::GameWorld.GameController.Ropecontroller>(L, 1);
            // Any color logic runs inside the component; this wrapper only dispatches the call.
            obj.setRopeColor();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            // Both operands must be present; Lua supplies them when it invokes __eq.
            ToLua.CheckArgsCount(L, 2);
            // The operands are cast to UnityEngine.Object rather than Ropecontroller, so this can
            // compare against any wrapped Unity object; a value that is not a Unity object throws
            // InvalidCastException and becomes a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's overloaded equality compares the underlying native objects and treats a
            // destroyed object as equal to null, so a wrapper whose component was destroyed
            // compares equal to a null reference.
            bool o = arg0 == arg1;
            // Exactly one boolean result goes back to Lua.
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__ropeObj(IntPtr L)
    {
        // obj is declared outside the try so the catch block can pass it to toluaL_exception.
        object obj = null;

        try
        {
            // ToObject does no type check: a wrong type fails at the cast on the next line, and a
            // nil slot leaves obj null so the field read throws.
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            UnityEngine.GameObject ret = o._ropeObj;
            // Pushes the GameObject back so Lua receives it as a wrapped object.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // This message describes the nil-instance case: when slot 1 was nil, obj stays null
            // and the field read throws.
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__leftObj(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern as get__ropeObj, reading the left GameObject.
            UnityEngine.GameObject ret = o._leftObj;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _leftObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__rightObj(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, reading the right GameObject.
            UnityEngine.GameObject ret = o._rightObj;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _rightObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__ropeSpritObj(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, reading the sprite GameObject field.
            UnityEngine.GameObject ret = o._ropeSpritObj;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeSpritObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__ropeCenterPos(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Vector2 is a struct, so ret is a copy; changing the value in Lua does not alter the
            // component until it is written back through set__ropeCenterPos.
            UnityEngine.Vector2 ret = o._ropeCenterPos;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeCenterPos on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__ropeRotateZ(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            float ret = o._ropeRotateZ;
            // lua_pushnumber widens the float to a double, so 0.1f reads back in Lua as
            // 0.10000000149011612 rather than 0.1.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeRotateZ on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__ropeScale(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // The float is widened to a Lua number the same way as _ropeRotateZ.
            float ret = o._ropeScale;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeScale on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__needDestroy(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            bool ret = o._needDestroy;
            // Pushed as a real Lua boolean, so scripts test it with a plain if.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _needDestroy on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__eff(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, pushing the ParticleSystem component.
            UnityEngine.ParticleSystem ret = o._eff;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _eff on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__showRenderer(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, pushing the SpriteRenderer held in _showRenderer.
            UnityEngine.SpriteRenderer ret = o._showRenderer;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _showRenderer on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__leftRenderer(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, pushing the left SpriteRenderer.
            UnityEngine.SpriteRenderer ret = o._leftRenderer;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _leftRenderer on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__rightRenderer(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, pushing the right SpriteRenderer.
            UnityEngine.SpriteRenderer ret = o._rightRenderer;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _rightRenderer on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_collision1(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, reading the first collision GameObject.
            UnityEngine.GameObject ret = o.collision1;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index collision1 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_collision2(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same pattern, reading the second collision GameObject.
            UnityEngine.GameObject ret = o.collision2;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index collision2 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isNoRope(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // The flag is pushed as a boolean, like _needDestroy.
            bool ret = o.isNoRope;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isNoRope on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__ropeStatus(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            int ret = o._ropeStatus;
            // lua_pushinteger hands the int to Lua as a whole number with no fractional part.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeStatus on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__ropeObj(IntPtr L)
    {
        object obj = null;

        try
        {
            // Slot 1 is the instance being assigned to and slot 2 is the new value, matching Lua's
            // obj.field = value.
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // CheckObject validates slot 2 against GameObject and raises a Lua argument error for
            // a value of another type.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            o._ropeObj = arg0;
            // No values are returned; the assignment is the whole effect, and nothing checks
            // whether the new object differs from the old one.
            return 0;
        }
        catch (Exception e)
        {
            // Same nil-instance message as the getter, since a nil slot 1 makes the store throw.
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__leftObj(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same type check against GameObject as set__ropeObj.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            o._leftObj = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _leftObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__rightObj(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same type check for the right GameObject.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            o._rightObj = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _rightObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__ropeSpritObj(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same type check for the sprite GameObject.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            o._ropeSpritObj = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeSpritObj on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__ropeCenterPos(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // ToVector2 reads the Lua Vector2 in slot 2 into a new struct, so the component gets
            // its own copy.
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            o._ropeCenterPos = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeCenterPos on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__ropeRotateZ(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // luaL_checknumber raises an error for a non-number, and the double is narrowed to
            // float, so 1e40 becomes infinity and 0.1 becomes the nearest float.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            o._ropeRotateZ = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeRotateZ on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__ropeScale(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same checked read and narrowing to float as set__ropeRotateZ.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            o._ropeScale = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeScale on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__needDestroy(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Reads slot 2 as a checked boolean before storing it.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            o._needDestroy = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _needDestroy on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__eff(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Slot 2 must be a ParticleSystem component; any other wrapped type raises an argument
            // error.
            UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystem));
            o._eff = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _eff on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__showRenderer(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Slot 2 must be a SpriteRenderer itself; a GameObject that holds one does not pass
            // this type check.
            UnityEngine.SpriteRenderer arg0 = (UnityEngine.SpriteRenderer)ToLua.CheckObject(L, 2, typeof(UnityEngine.SpriteRenderer));
            o._showRenderer = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _showRenderer on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__leftRenderer(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same SpriteRenderer check, for the left renderer.
            UnityEngine.SpriteRenderer arg0 = (UnityEngine.SpriteRenderer)ToLua.CheckObject(L, 2, typeof(UnityEngine.SpriteRenderer));
            o._leftRenderer = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _leftRenderer on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__rightRenderer(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same SpriteRenderer check, for the right renderer.
            UnityEngine.SpriteRenderer arg0 = (UnityEngine.SpriteRenderer)ToLua.CheckObject(L, 2, typeof(UnityEngine.SpriteRenderer));
            o._rightRenderer = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _rightRenderer on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_collision1(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same GameObject check as set__ropeObj.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            o.collision1 = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index collision1 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_collision2(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Same GameObject check, for the second collision object.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            o.collision2 = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index collision2 on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isNoRope(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // Reads slot 2 as a checked boolean, like set__needDestroy.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            o.isNoRope = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isNoRope on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__ropeStatus(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            global::GameWorld.GameController.Ropecontroller o = (global::GameWorld.GameController.Ropecontroller)obj;
            // The cast truncates the Lua number toward zero, so 2.7 stores 2 and -1.5 stores -1;
            // nothing checks that the value is whole.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            o._ropeStatus = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // Same nil-instance message as the other setters.
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _ropeStatus on a nil value");
        }
    }
}
