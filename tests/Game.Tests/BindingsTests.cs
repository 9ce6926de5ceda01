/*
 * Checks that LuaBinder.Bind exposes engine and game classes to Lua scripts. StartLua feeds one
 * inline script through Lua.FileReader. Its functions change a Camera and a TextField, read enums
 * and registered tables, and call UIManager.LoadUI with a callback. The C# side pushes arguments
 * and reads the results back in call order. One test instead boots the whole game through StartKit
 * on the Data/Bindings folder and checks what its scripts left in PlayerPrefs, the analytics event
 * list and the UI packages. End, or the finally block, clears every static hook the tests set.
 */
using System;
using System.IO;
using System.Text;
using CoreFoundation;
using CoreFoundation.Assets;
using FairyGUI;
using GameWorld.Luas.Configs;
using LuaInterface;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using Xunit;

namespace Game.Tests
{
    public class BindingsTests
    {
        /// <summary>
        /// The path is resolved from the test output folder up three levels, so it depends on the
        /// build output layout.
        /// </summary>
        static readonly string DataPath = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../Data/Bindings/Assets"));

        /// <summary>
        /// Reach returns eight values, and the test reads them with CheckValue in exactly this
        /// order. Open returns what the LoadUI callback stored, so the assertions only pass if the
        /// callback has run before LoadUI returns.
        /// </summary>
        const string Script = @"
function Reach(cam, tf)
    ELVANORDebug.LYBDEBUG = true
    tf.text = 'Hi'
    tf.x = 12
    return getmetatable(cam) == Camera, getmetatable(tf) == TextField,
        tf.text, tf.x, PlayState.Playing, RigidbodyType2D.IntToEnum(1), type(Time), type(List_string)
end
function Open(data)
    local shown, got
    UIManager.LoadUI('Hud', function(ui, d) shown = ui got = d end, data)
    return shown, got
end";

        // Runs the game's Lua start as GameApp does: fresh state, LuaBinder.Bind, then a script.
        static void StartLua()
        {
            Lua.Prepare();
            // Binding happens on the prepared state before Initialize and before any script is
            // loaded.
            LuaBinder.Bind();
            // Only the name "Bindings" resolves; any other module name gets null.
            Lua.FileReader = name => name == "Bindings" ? Encoding.UTF8.GetBytes(Script) : null;
            Lua.Initialize();
            Lua.Load("Bindings");
        }

        static void End()
        {
            // Shutdown comes before the reader and the statics are cleared, so a later test starts
            // from a fresh state.
            Lua.Shutdown();
            Lua.FileReader = null;
            ELVANORDebug.LYBDEBUG = false;
            AssetManager.SetLoader(null);
            UIPackage.RemoveAllPackages();
            Engine.Reset();
        }

        [Fact]
        public void Bindings_BindThenScriptReachesClasses()
        {
            try
            {
                Engine.Reset();
                StartLua();
                var go = new GameObject("Cam");
                var cam = go.AddComponent<Camera>();
                var tf = new TextField();

                var reach = Lua.GetFunction("Reach");
                // The call protocol: BeginPCall, push the arguments, PCall, read each return in
                // order with CheckValue, then EndPCall.
                reach.BeginPCall();
                reach.Push(cam);
                reach.Push(tf);
                reach.PCall();
                Assert.True(reach.CheckValue<bool>());
                Assert.True(reach.CheckValue<bool>());
                Assert.Equal("Hi", reach.CheckValue<string>());
                // Lua numbers come back as double: the 12 the script set reads as 12.0, while the
                // TextField field holds 12f.
                Assert.Equal(12.0, reach.CheckValue<double>());
                Assert.Equal(UnityEngine.Playables.PlayState.Playing, reach.CheckValue<UnityEngine.Playables.PlayState>());
                // IntToEnum(1) maps to RigidbodyType2D.Kinematic.
                Assert.Equal(RigidbodyType2D.Kinematic, reach.CheckValue<RigidbodyType2D>());
                // type(Time) and type(List_string) both report "table".
                Assert.Equal("table", reach.CheckValue<string>());
                Assert.Equal("table", reach.CheckValue<string>());
                reach.EndPCall();
                Assert.Equal("Hi", tf.text);
                Assert.Equal(12f, tf.x);
                Assert.True(ELVANORDebug.LYBDEBUG);
            }
            finally
            {
                End();
            }
        }

        [Fact]
        public void Bindings_GameScriptReachesSceneControllersAndCollections()
        {
            try
            {
                // Clearing analytics first makes the event list hold only what this boot records.
                Umeng.Analytics.Reset();
                // The first scene also holds the analytics object and a timeline's director.
                StartKit.Boot(Kit.Setting("default", false, typeof(AssetDefaultLoader).FullName), DataPath, () =>
                {
                    new GameObject("Analytics").AddComponent<GameWorld.GameController.Umengcontroller>();
                    var timeline = ScriptableObject.CreateInstance<TimelineAsset>();
                    timeline.CreateTrack<ScriptTrack>(null, "Lines");
                    timeline.CreateTrack<TimeScaleTrack>(null, "Pace");
                    new GameObject("Intro").AddComponent<PlayableDirector>().playableAsset = timeline;
                });
                // 30 frames give the scripts time to run; the checks below fail if they need more.
                StartKit.Frames(30);
                // The whole stored string must match, so a change in track order, track type names
                // or the scripts' output breaks it.
                Assert.Equal("Lines (CoreFoundation.ScriptTrack),Pace (CoreFoundation.TimeScaleTrack)|1Hud|25true5", PlayerPrefs.GetString("reach"));
                // Exactly two events in this order; the second carries val "1".
                Assert.Equal(new[] { "level_start", "level_end" }, Umeng.Analytics.Events.ConvertAll(e => e.Key));
                Assert.Equal("1", Umeng.Analytics.Events[1].Value["val"]);
                Assert.NotNull(UIPackage.GetByName("Hud"));
            }
            finally
            {
                // Cleanup mirrors the setup: the kit, then UI packages, then analytics.
                StartKit.End();
                UIPackage.RemoveAllPackages();
                Umeng.Analytics.Reset();
            }
        }

        [Fact]
        public void Bindings_UIManagerLoadUIHandsObjectToLua()
        {
            try
            {
                // Without a boot, the data path and the loader are set by hand so LoadUI can find
                // "UI/Hud".
                Engine.Reset(DataPath);
                AssetManager.SetLoader(new AssetDefaultLoader());
                StartLua();

                var open = Lua.GetFunction("Open");
                open.BeginPCall();
                // The 7 comes back through the callback's second argument as the double 7.0.
                open.Push(7);
                open.PCall();
                var ui = Assert.IsType<GComponent>(open.CheckValue<object>());
                Assert.Equal(7.0, open.CheckValue<double>());
                open.EndPCall();
                Assert.Equal("Hud", ui.name);
                // LoadUI parents the loaded component to GRoot.inst.
                Assert.Same(GRoot.inst, ui.parent);
                // LoadResource2 joins the name and extension, returns the same cached asset as a
                // direct Load of "UI/Hud.bytes", and reports DestroyMethod.None through its out
                // parameter.
                Assert.Same(AssetManager.Load("UI/Hud.bytes"), UI.UIManager.LoadResource2("UI/Hud", ".bytes", typeof(TextAsset), null, out DestroyMethod dm));
                Assert.Equal(DestroyMethod.None, dm);
            }
            finally
            {
                End();
            }
        }
    }
}
