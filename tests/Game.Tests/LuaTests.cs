// Lua VM: the facade, registration through the wraps, Lua functions as delegates, the custom libraries and the proxies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CoreFoundation.Assets;
using DG.Tweening;
using DG.Tweening.Core;
using GameWorld.Luas.Customs;
using GameWorld.Scene;
using LauncherManager.Helpers;
using LauncherManager.LLog;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Test helper around the Lua facade, kept in static state: each test calls Start once and then
    /// End in a finally block, because the VM, the delegate handler, the file reader and Scripts
    /// all outlive a single test.
    /// </summary>
    static class LuaKit
    {
        /// <summary>
        /// In-memory script sources keyed by module name. The default reader in Start serves them
        /// as UTF-8 bytes and returns null for an unknown name, and End clears them so one test's
        /// scripts never reach the next.
        /// </summary>
        public static readonly Dictionary<string, string> Scripts = new Dictionary<string, string>();

        // GameApp.InitLuaVM's order; the wraps a test needs stand in for LuaBinder.Bind.
        public static void Start(Func<string, byte[]> reader = null, Action<LuaState> bind = null)
        {
            Lua.AddSearchPath(Application.dataPath + "/Libraries/LuaScripts");
            // The handler is installed before Prepare and Initialize, so Lua functions can be
            // turned into C# delegates (DOTween getters, setters and callbacks) once the VM runs.
            Lua.CreateDelegateHandler = (type, function) => UnityDelegateFactory.CreateDelegate(type, function);
            UnityDelegateFactory.Init();
            Lua.Prepare();
            LuaState state = Lua.lua;
            // Wraps are registered between BeginModule(null) and EndModule, so they land in the
            // global table. CircleCollider2D is always registered, and a test adds more through
            // bind.
            state.BeginModule(null);
            UnityEngine_CircleCollider2DWrap.Register(state);
            if (bind != null) bind(state);
            state.EndModule();
            LuaSerialize.Init(Lua.lua);
            LuaBitOp32.Init(Lua.lua);
            // A caller's reader wins. Otherwise the lookup falls back to Scripts, so a name never
            // put there loads as null.
            Lua.FileReader = reader ?? (name => Scripts.ContainsKey(name) ? Encoding.UTF8.GetBytes(Scripts[name]) : null);
            Lua.Initialize();
            // LuaUtility and DOTweenHelp are set up only after Initialize, unlike LuaSerialize and
            // LuaBitOp32 above.
            LuaUtility.Init(Lua.lua);
            DOTweenHelp.Init(Lua.lua);
        }

        /// <summary>
        /// Every chunk is stored under the same key "chunk", so each Run replaces the previous
        /// source. Loading it this way only works with the default reader, which looks names up in
        /// Scripts.
        /// </summary>
        public static void Run(string code)
        {
            Scripts["chunk"] = code;
            Lua.Load("chunk");
        }

        /// <summary>
        /// Looks up a global Lua function by name and invokes it without arguments, converting its
        /// single result to T.
        /// </summary>
        public static T Call<T>(string function)
        {
            return Lua.GetFunction(function).Invoke<T>();
        }

        /// <summary>
        /// Shuts the VM down first, then drops the handler, reader and scripts, and finally clears
        /// every DOTween tween the test started, so the next Start begins from nothing.
        /// </summary>
        public static void End()
        {
            Lua.Shutdown();
            Lua.FileReader = null;
            Lua.CreateDelegateHandler = null;
            Scripts.Clear();
            DOTween.Clear(true);
        }
    }

    // Calls back into Lua from C#, for Lua -> C# (UtilProxy.Invoke) -> Lua.
    public class LuaCaller : MonoBehaviour
    {
        /// <summary>
        /// Reached from Lua through Util.Invoke in the error test. It calls the global Lua function
        /// Inner, which raises an error, so the error has to travel through this C# frame.
        /// </summary>
        public void Fire()
        {
            Lua.GetFunction("Inner").Call();
        }
    }

    public class LuaTests
    {
        [Fact]
        public void Lua_FacadeRunsMainFromSearchPathsAndDrivesGameScene()
        {
            Engine.Reset();
            string dir = Path.Combine(Application.dataPath, "Libraries", "LuaScripts");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // The main script starts with a byte order mark and requires 'sub.helper', a dotted
            // name that the search path has to resolve to sub/helper.lua.
            File.WriteAllText(Path.Combine(dir, "Main.lua"), "\uFEFFlocal h = require('sub.helper')\nticks = 0\nfunction Main() started = h.name end\nfunction OnUpdate() ticks = ticks + 1 end\nfunction OnApplicationPause(p) paused = p end\nfunction OnShutdown() down = true end\nfunction State() return started .. ticks .. tostring(paused) .. tostring(down) end");
            File.WriteAllText(Path.Combine(dir, "sub", "helper.lua"), "return { name = 'helper' }");
            try
            {
                // GameApp.LoadLuaAsset in the editor: scripts found through LuaFileUtils' search paths.
                LuaKit.Start(name =>
                {
                    // FindFile resolves the module name against the search path added in Start.
                    // When it finds nothing, the reader returns null.
                    string path = LuaFileUtils.Instance.FindFile(name);
                    return path != null ? IOHelper.ReadAllBytes(path) : null;
                });
                Lua.Load("Main");
                LuaFunction main = ((LuaState)Lua.lua).GetFunction("Main", true);
                main.Call();
                main.Dispose();
                // GameScene forwards its lifecycle to the Lua hooks. Two updates leave ticks at 2,
                // the pause passes true, and shutdown sets down.
                GameScene.Init();
                GameScene.Update();
                GameScene.Update();
                GameScene.OnApplicationPause(true);
                GameScene.Shutdown();
                // Traced: started is "helper" from Main, ticks is 2, paused is true and down is
                // true, giving "helper2truetrue".
                Assert.Equal("helper2truetrue", LuaKit.Call<string>("State"));
            }
            finally
            {
                LuaKit.End();
            }
            // End must leave no VM behind.
            Assert.Null(Lua.lua);
        }

        [Fact]
        public void Lua_WrapsRegisterClassesAndObjectsKeepIdentity()
        {
            Engine.Reset();
            try
            {
                LuaKit.Start();
                var go = new GameObject("ball");
                CircleCollider2D c = go.AddComponent<CircleCollider2D>();
                c.radius = 1.5f;
                LuaKit.Run(@"
                    function Take(c) kept = c return c.radius end
                    function Grow() kept.radius = kept.radius * 2 return kept end
                    function Types() return Util.GetType(kept) .. Util.IsType(kept, 'Collider2D') .. Util.IsType(kept, 'CircleCollider2D') .. Util.IsType(kept, 'Camera') end
                    function Check() return tostring(Util.IsValideObject(kept)) .. Util.IsValideUObject(kept) .. Util.IsValideUObject(5) end");
                // The collider goes in as a typed argument, and its float radius of 1.5 comes back
                // as a Lua number read as a double.
                Assert.Equal(1.5, Lua.GetFunction("Take").Invoke<CircleCollider2D, double>(c));
                // Grow doubles the radius to 3 through the wrap and returns kept. Assert.Same
                // shows that Lua held the same C# object rather than a copy.
                Assert.Same(c, LuaKit.Call<CircleCollider2D>("Grow"));
                Assert.Equal(3f, c.radius);
                // Traced: the type name "CircleCollider2D", then IsType gives 1 for the base
                // Collider2D, 0 for the exact type and -1 for the unrelated Camera.
                Assert.Equal("CircleCollider2D10-1", LuaKit.Call<string>("Types"));
                // Traced: IsValideObject is true, IsValideUObject gives 1 for the live collider
                // and -1 for the plain number 5.
                Assert.Equal("true1-1", LuaKit.Call<string>("Check"));

                // The engine object Lua kept reads as invalid once destroyed.
                UnityEngine.Object.DestroyImmediate(go);
                Assert.Equal("false0-1", LuaKit.Call<string>("Check"));
            }
            finally
            {
                LuaKit.End();
            }
        }

        [Fact]
        public void Lua_FunctionsBecomeDelegatesThatDriveTweens()
        {
            Engine.Reset();
            try
            {
                LuaKit.Start();
                LuaKit.Run(@"
                    value, done = 0, 0
                    owner = { name = 'owner' }
                    function Get() return value end
                    function Set(v) value = v end
                    function Done() done = done + 1 end
                    function SetSelf(self, v) seen = self.name .. v end
                    function Owner() return owner end
                    function Result() return value .. '/' .. done .. '/' .. tostring(seen) end
                    function Scale(a, b) a:DOScale(2, 0.25) DOTweenHelper.DOScale(b, { x = 3, y = 4, z = 5 }, 0.25) end");
                // CreateDelegateHandler points at UnityDelegateFactory.CreateDelegate (set in
                // Start), so this path and the direct factory call below build the same kind of
                // delegate.
                var getter = (DOGetter<float>)Lua.CreateDelegateHandler(typeof(DOGetter<float>), Lua.GetFunction("Get"));
                var setter = (DOSetter<float>)Lua.CreateDelegateHandler(typeof(DOSetter<float>), Lua.GetFunction("Set"));
                var done = (TweenCallback)UnityDelegateFactory.CreateDelegate(typeof(TweenCallback), Lua.GetFunction("Done"));
                setter(getter() + 10f);
                done();
                // Traced: the getter returns 0, the setter stores 0 + 10 as 10.0, and done is
                // called once, giving "10.0/1/nil".
                Assert.Equal("10.0/1/nil", LuaKit.Call<string>("Result"));

                // One wrapper per function: a second delegate shares its target. With self, self comes first.
                Delegate again = UnityDelegateFactory.CreateDelegate(typeof(DOSetter<float>), Lua.GetFunction("Set"));
                Assert.Same(setter.Target, again.Target);
                // The Owner table is bound as self. SetSelf then receives it first and 4 second,
                // so seen becomes "owner" .. "4.0".
                var withSelf = (DOSetter<float>)UnityDelegateFactory.CreateDelegate(typeof(DOSetter<float>), Lua.GetFunction("SetSelf"), LuaKit.Call<LuaTable>("Owner"));
                withSelf(4f);
                Assert.Equal("10.0/1/owner4.0", LuaKit.Call<string>("Result"));
                Assert.Null(UnityDelegateFactory.RemoveDelegate(again, Lua.GetFunction("Set")));
                // A delegate type the factory does not accept for this function is reported as a
                // LuaException, not as a null delegate.
                Assert.Throws<LuaException>(() => UnityDelegateFactory.CreateDelegate(typeof(Action<int>), Lua.GetFunction("Set")));

                // DOTweenHelp: Transform:DOScale and DOTweenHelper.DOScale tween over frames.
                Transform a = new GameObject("a").transform, b = new GameObject("b").transform;
                // a is scaled by method syntax with a uniform 2, and b through the helper with a
                // Lua table of x, y and z.
                Lua.GetFunction("Scale").Call(a, b);
                // Thirty frames are expected to finish both 0.25-second tweens, so the scales
                // equal their targets exactly.
                Engine.Frames(30);
                Assert.Equal(new Vector3(2f, 2f, 2f), a.localScale);
                Assert.Equal(new Vector3(3f, 4f, 5f), b.localScale);
            }
            finally
            {
                LuaKit.End();
            }
        }

        [Fact]
        public void Lua_ErrorsInCallbacksAreCaughtAndChecksPickOverloads()
        {
            Engine.Reset();
            try
            {
                // Besides the collider wrap, this test needs Util for Invoke and GetType and
                // ReflectHelper for the overload checks.
                LuaKit.Start(null, state =>
                {
                    GameWorld_Luas_Proxies_UtilWrap.Register(state);
                    LauncherManager_Helpers_ReflectHelperWrap.Register(state);
                });
                var go = new GameObject("caller");
                // Util.Invoke finds this component by the name 'LuaCaller' and calls Fire on it.
                go.AddComponent<LuaCaller>();
                LuaKit.Run(@"
                    function Inner() error('inner failed') end
                    function Try(f, ...) local ok, e = pcall(f, ...) return tostring(ok) .. ':' .. tostring(e) end
                    function Nested(go) return Try(Util.Invoke, go, 'LuaCaller', 'Fire') end
                    function Thrown() return Try(Util.GetType, nil) end
                    function Overloads()
                        local t = ReflectHelper.GetType('UnityEngine.Collider2D')
                        local a, b = ReflectHelper.GetAllSubTypes(t), ReflectHelper.GetAllSubTypes(t, true)
                        return (b.Length - a.Length) .. '/' .. Try(ReflectHelper.GetAllSubTypes)
                    end");

                // Lua -> C# -> Lua: the inner Lua error crosses the C# frame as an exception and comes back as a Lua error.
                string nested = Lua.GetFunction("Nested").Invoke<GameObject, string>(go);
                Assert.StartsWith("false:", nested);
                Assert.Contains("inner failed", nested);
                // A C# exception thrown for a nil argument surfaces in Lua as an error message
                // prefixed with "Exception: ".
                Assert.Equal("false:Exception: lua Util.GetType value is null!", LuaKit.Call<string>("Thrown"));
                string[] overloads = LuaKit.Call<string>("Overloads").Split('/');
                // With true, GetAllSubTypes returns exactly one more type than the one-argument
                // form.
                Assert.Equal("1", overloads[0]);
                // A call with no arguments matches no overload and fails with an "invalid
                // arguments" error naming the method.
                Assert.Equal("false:invalid arguments to method: LauncherManager.Helpers.ReflectHelper.GetAllSubTypes", overloads[1]);
            }
            finally
            {
                LuaKit.End();
            }
        }

        [Fact]
        public void Lua_CustomLibrariesAndProxies()
        {
            try
            {
                // Boots the whole app instead of calling Engine.Reset. In the finally block, Lua
                // is ended before AppKit.End.
                AppKit.Boot();
                // Asset.Load loads a Resources file of the game asynchronously and hands its clones to Lua.
                Directory.CreateDirectory(Path.Combine(Application.dataPath, "Resources", "Prefabs"));
                // A text file in Resources, so each loaded clone reaches Lua as a TextAsset.
                File.WriteAllText(Path.Combine(Application.dataPath, "Resources", "Prefabs", "box.txt"), "box");
                Directory.CreateDirectory(Path.Combine(Application.dataPath, "Resources", "LuaScripts", "cfg"));
                // LoadConfig('cfg/level') reads this file from Resources/LuaScripts and returns
                // its text, "size=3".
                File.WriteAllText(Path.Combine(Application.dataPath, "Resources", "LuaScripts", "cfg", "level.txt"), "size=3");
                LuaKit.Start(null, state =>
                {
                    GameWorld_Luas_Proxies_AssetWrap.Register(state);
                    GameWorld_Luas_Proxies_SceneWrap.Register(state);
                    GameWorld_Luas_Proxies_UtilWrap.Register(state);
                    LauncherManager_LLogEx_LogExWrap.Register(state);
                });
                var enemy = new GameObject("enemy");
                LuaKit.Run(@"
                    function Libs()
                        local t = LuaSerialize.Deserialize(LuaSerialize.Serialize({ a = 1, b = { 1, 2, 'x' }, c = true, d = 1.5 }))
                        local ok, e = pcall(LuaSerialize.Serialize, { f = print })
                        return t.a .. t.b[3] .. #t.b .. tostring(t.c) .. t.d .. LuaSerialize.Serialize({ 3, 2 }) .. tostring(ok) .. ' ' ..
                            bit.band(0xF0F0, 0xFF) .. bit.lshift(1, 31) .. bit.tohex(255) .. bit.tobit(0xffffffff) .. bit.bxor(5, 3, 1) ..
                            bit.rshift(-1, 28) .. bit.arshift(-16, 2) .. bit.rol(1, 33) .. bit.bswap(0x01020304)
                    end
                    function Proxies(enemy)
                        Util.PrefsSetBool('seen', true) Util.PrefsSetInt('coins', 12)
                        Scene.AddObjectToNode('Enemy', enemy)
                        LogEx.InfoFormat('{0}-{1}', 'coins', Util.PrefsGetInt('coins'))
                        Asset.Load('Prefabs/box', 2, 'two', function(list, data) loaded = #list .. Util.GetType(list[0]) .. data end)
                        return Asset.LoadConfig('cfg/level') .. tostring(Util.PrefsGetBool('seen', false)) .. tostring(Scene.GetMainCamera() ~= nil) .. LogEx.LogLevel
                    end
                    function Loaded() return loaded end");
                // Traced: 1, 'x', 3, true, 1.5 and "[3,2]" come from the round trip, and false
                // because a function cannot be serialized. Then band gives 240, lshift(1,31) gives
                // -2147483648, tohex(255) gives "000000ff", tobit gives -1, 5 xor 3 xor 1 gives 7,
                // rshift(-1,28) gives 15, arshift(-16,2) gives -4, rol(1,33) rotates by 1 to give
                // 2, and bswap gives 0x04030201 = 67305985.
                Assert.Equal("1x3true1.5[3,2]false 240-2147483648000000ff-1715-4267305985", LuaKit.Call<string>("Libs"));
                using (var log = new LogCapture())
                {
                    // Traced: the config text, then the stored bool true, then a main camera being
                    // present, then LogEx.LogLevel, which must equal Log.LogLevel.
                    Assert.Equal("size=3truetrue" + Log.LogLevel, Lua.GetFunction("Proxies").Invoke<GameObject, string>(enemy));
                    Assert.True(log.Has("coins-12"));
                }
                // AddObjectToNode parents the object under a node named "Enemy", which itself sits
                // under "Objects".
                Assert.Equal("Enemy", enemy.transform.parent.name);
                Assert.Equal("Objects", enemy.transform.parent.parent.name);
                // Asset.Load is asynchronous, so loaded stays nil until frames run. The callback
                // then sees 2 clones, list[0] indexed from zero as a C# list, and the extra data
                // 'two'.
                Engine.Frames(5);
                Assert.Equal("2TextAssettwo", LuaKit.Call<string>("Loaded"));
            }
            finally
            {
                LuaKit.End();
                AppKit.End();
            }
        }
    }
}
