/// <summary>
/// Exposes Timeline's AudioTrack to Lua scripts by registering a constructor, the CreateClip
/// method, an equality metamethod, string conversion and a read-only outputs property under
/// AudioTrack, with TrackAsset given as its base class. Each registered callback reads its
/// arguments from the Lua stack, calls the matching AudioTrack member, pushes one result and
/// returns the number of values pushed. Any managed exception is caught and handed to
/// toluaL_exception, so it is raised as a Lua error rather than escaping into native code.
/// </summary>
public class UnityEngine_Timeline_AudioTrackWrap {
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(UnityEngine.Timeline.AudioTrack), typeof(UnityEngine.Timeline.TrackAsset), (string)null);
        L.RegFunction("CreateClip", new LuaInterface.LuaCSFunction(CreateClip));
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_Timeline_AudioTrack));
        L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // The setter slot is null, so outputs can be read from Lua but not assigned.
        L.RegVar("outputs", new LuaInterface.LuaCSFunction(get_outputs), (LuaInterface.LuaCSFunction)null);
        L.EndClass();
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateUnityEngine_Timeline_AudioTrack(System.IntPtr L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Only the parameterless constructor is bound; calling New with any arguments raises a
            // Lua error.
            if (count == 0) {
                UnityEngine.Timeline.AudioTrack obj = new UnityEngine.Timeline.AudioTrack();
                LuaInterface.ToLua.Push(L, obj);
                return 1;
            } else {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Timeline.AudioTrack.New");
            }
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int CreateClip(System.IntPtr L) {
        try {
            // Stack slot 1 is the track (the receiver of a colon call) and slot 2 is the
            // AudioClip, so exactly two values are required.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Timeline.AudioTrack obj = (UnityEngine.Timeline.AudioTrack)LuaInterface.ToLua.CheckObject<UnityEngine.Timeline.AudioTrack>(L, 1);
            UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.AudioClip));
            UnityEngine.Timeline.TimelineClip o = obj.CreateClip(arg0);
            LuaInterface.ToLua.PushObject(L, o);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check here; a non-Object value makes the cast throw, which the
            // catch turns into a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
            // to nil.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_outputs(System.IntPtr L) {
        // o is declared outside the try so the handler can see whether the receiver was nil and
        // report the indexing message.
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Timeline.AudioTrack obj = (UnityEngine.Timeline.AudioTrack)o;
            System.Collections.Generic.IEnumerable<UnityEngine.Playables.PlayableBinding> ret = obj.outputs;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outputs on a nil value");
        }
    }
}
