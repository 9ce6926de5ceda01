// The controllers written for GameWorld.GameController and the controller wraps reached from Lua.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CoreFoundation.Assets;
using GameWorld.GameController;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test resets the engine at start and in finally. Tests that change shared settings
    /// (asset loader, device model, screen size) put them back.
    /// </summary>
    public class ControllerTests
    {
        static AudioSource Source(Audiocontroller audio, AudioClip clip)
        {
            // First throws if no source holds the clip, which fails the test.
            return audio.gameObject.GetComponents<AudioSource>().First(s => s.clip == clip);
        }

        [Fact]
        public void Audiocontroller_NamedChannelsAndBackgroundMusic()
        {
            Engine.Reset();
            // An empty jump.wav under Resources/Sounds gives the default loader a sound named jump
            // to find.
            Directory.CreateDirectory(Path.Combine(Application.dataPath, "Resources", "Sounds"));
            File.WriteAllText(Path.Combine(Application.dataPath, "Resources", "Sounds", "jump.wav"), "");
            // The loader is set only for this test and cleared in finally.
            AssetManager.SetLoader(new AssetDefaultLoader());
            try
            {
                var audio = new GameObject("Audio").AddComponent<Audiocontroller>();
                Assert.Same(audio, Audiocontroller.Instance);
                audio.MaxAudioCount = 3;
                // 44100 samples at 44100 Hz make a one-second clip.
                var hit = AudioClip.Create("hit", 44100, 1, 44100, false);

                // Channels are reused once free; past MaxAudioCount a sound is dropped.
                audio.SoundPlay("hit", hit);
                audio.SoundPlay("hit", hit, 0.5f);
                audio.SoundPlay("loop", hit, 1f, true);
                // This fourth sound is dropped because all three channels are busy with two hits
                // and the loop, so the hit count stays at 2.
                audio.SoundPlay("hit", hit);
                Assert.Equal(2, audio.getPlayNum("hit"));
                // 90 frames, 1.5 s at 60 frames a second, pass the end of the one-second clip, so
                // both hits finish while the loop keeps going.
                Engine.Frames(90);
                Assert.Equal(0, audio.getPlayNum("hit"));
                Assert.Equal(1, audio.getPlayNum("loop"));
                // The loop is let finish its current pass; 61 frames is just over one pass.
                audio.PlayClipEndForLoop("loop");
                Engine.Frames(61);
                Assert.Equal(0, audio.getPlayNum("loop"));

                audio.SoundPlay("a", hit);
                audio.SoundPlay("b", hit);
                audio.SoundPause("a");
                Assert.Equal(0, audio.getPlayNum("a"));
                Assert.Equal(1, audio.getPlayNum("b"));
                audio.SoundStop("b");
                Assert.Equal(0, audio.getPlayNum("b"));
                audio.SoundPlay("c", hit);
                audio.SoundAllPause();
                Assert.Equal(0, audio.getPlayNum("c"));
                // a, b and c ran on freed channels, so after pausing everything there are still
                // three sources, not more.
                Assert.Equal(3, audio.gameObject.GetComponents<AudioSource>().Length);

                // Without a clip the sound is loaded from ResourcePath through AssetManager.
                audio.SoundPlay("jump", null);
                Assert.Contains(audio.gameObject.GetComponents<AudioSource>(), s => s.clip != null && s.clip.name == "jump");

                // 441000 samples at 44100 Hz make ten seconds of music.
                var music = AudioClip.Create("music", 441000, 1, 44100, false);
                // The fourth argument shows up as the start position: 60 frames, one second, later
                // the time reads 3.
                audio.BGMPlay("music", music, 0.8f, 2f);
                var bgm = Source(audio, music);
                Assert.True(bgm.isPlaying && bgm.loop);
                Assert.Equal(0.8f, bgm.volume);
                Engine.Frames(60);
                // Playing the same name again does not restart it; the time is still 3.
                audio.BGMPlay("music", music);
                Assert.Equal(3f, bgm.time, 1);
                audio.BGMPause();
                Assert.False(bgm.isPlaying);
                // Replay after a pause resumes at 3; replay after BGMStop starts from 0.
                audio.BGMReplay();
                Assert.True(bgm.isPlaying);
                Assert.Equal(3f, bgm.time, 1);
                audio.BGMStop();
                audio.BGMReplay();
                Assert.True(bgm.isPlaying);
                Assert.Equal(0f, bgm.time);
                audio.BGMSetVolume(0.3f);
                Assert.Equal(0.3f, bgm.volume);
            }
            finally
            {
                AssetManager.SetLoader(null);
                Engine.Reset();
            }
        }

        [Fact]
        public void GameUserData_IOScontroller_SaveAndLoadThroughTheLocalStore()
        {
            Engine.Reset();
            // The device model is saved because this test changes it, and finally restores it.
            string model = SystemInfo.deviceModel;
            try
            {
                var data = new GameUserData();
                data.set_data("gold", "30");
                data.set_data("name", "猴子");
                data.setTimeData();
                // setTimeData stores the current Unix time in seconds under "time"; the range
                // allows 5 s of slack.
                Assert.InRange(long.Parse(data.get_data("time")), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 5, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                var copy = new GameUserData();
                copy.set_data("old", "x");
                // Deserialize replaces the contents, so the "old" key is gone.
                copy.Deserialize(data.Serialize());
                Assert.Equal(data.dataDic, copy.dataDic);
                Assert.Null(copy.get_data("old"));
                var dic = new Dictionary<string, string> { { "gold", "1" }, { "keep", "y" } };
                // copyTo overwrites keys present in the source and keeps the others.
                copy.copyTo(dic);
                Assert.Equal("30", dic["gold"]);
                Assert.Equal("y", dic["keep"]);

                var ios = new GameObject("IOS").AddComponent<IOScontroller>();
                // Before anything is written, LoadData finds nothing to read.
                ios.LoadData();
                Assert.False(ios.readSuccess);
                ios._pcuserdata = data;
                // WriteData saves _pcuserdata, and a second IOScontroller loads it into
                // _netuserdata, so the store outlives the component that wrote it.
                ios.WriteData();
                var next = new GameObject("IOS2").AddComponent<IOScontroller>();
                next.LoadData();
                Assert.True(next.readSuccess);
                Assert.Equal("猴子", next._netuserdata.get_data("name"));
                // Text that does not parse clears readSuccess but keeps the data loaded earlier.
                next.OnLoadDataBack("not data");
                Assert.False(next.readSuccess);
                Assert.Equal("30", next._netuserdata.get_data("gold"));

                // Off iOS the device queries answer no; on an iPad or a tall iPhone they answer yes.
                Assert.False(IOScontroller.isIPad() || IOScontroller.IsIOSBangSreen());
                // isEnable answers with a string, "0" off iOS.
                Assert.Equal("0", IOScontroller.isEnable());
                Application.platform = RuntimePlatform.IPhonePlayer;
                SystemInfo.deviceModel = "iPad8,1";
                Assert.True(IOScontroller.isIPad());
                // The iPad model alone does not make a bang screen; the 1125x2436 resolution does.
                Assert.False(IOScontroller.IsIOSBangSreen());
                Screen.SetResolution(1125, 2436, true);
                Assert.True(IOScontroller.IsIOSBangSreen());
            }
            finally
            {
                SystemInfo.deviceModel = model;
                Screen.SetResolution(720, 1280, true);
                Engine.Reset();
            }
        }

        [Fact]
        public void Languagecontroller_FollowsTheSystemUntilChanged()
        {
            Engine.Reset();
            try
            {
                // The system language is set before the component is added, which reads it on
                // creation.
                Application.systemLanguage = SystemLanguage.ChineseSimplified;
                var lang = new GameObject("Lang").AddComponent<Languagecontroller>();
                Assert.Equal((int)SystemLanguage.ChineseSimplified, lang.getSystemLanguage());
                Assert.Equal(lang.getSystemLanguage(), lang.language);
                lang.changeLanguage((int)SystemLanguage.English, "en");
                Assert.Equal((int)SystemLanguage.English, lang.language);
                // A new component starts in English and not the system language, so the choice
                // lasts beyond the instance that made it.
                Assert.Equal((int)SystemLanguage.English, new GameObject("Lang2").AddComponent<Languagecontroller>().language);
            }
            finally
            {
                Engine.Reset();
            }
        }

        [Fact]
        public void NiceVibrationscontroller_TriggersReachTheHandheldOnPhones()
        {
            Engine.Reset();
            try
            {
                var vib = new GameObject("Vib").AddComponent<NiceVibrationscontroller>();
                // On the default Linux player there is no vibration, but the debug and platform
                // strings are still set.
                vib.TriggerSuccess();
                Assert.Equal(0, Handheld.vibrateCount);
                Assert.Equal("Success", vib._debugString);
                Assert.Equal("LinuxPlayer", vib._platformString);

                Application.platform = RuntimePlatform.Android;
                // On Android the same kind of call vibrates the handheld once.
                vib.TriggerHeavyImpact();
                Assert.Equal(1, Handheld.vibrateCount);
                Assert.Equal("HeavyImpact", vib._debugString);
            }
            finally
            {
                Engine.Reset();
            }
        }

        [Fact]
        public void BuildObjcontroller_Bosscontroller_TakeTheirComponents()
        {
            Engine.Reset();
            try
            {
                var go = new GameObject("Build");
                var box = go.AddComponent<BoxCollider2D>();
                var sr = go.AddComponent<SpriteRenderer>();
                var build = go.AddComponent<BuildObjcontroller>();
                // The renderer and instance ID are filled in as soon as the component is added,
                // with no frame run.
                Assert.Same(sr, build._sprite_renderer);
                Assert.Equal(go.GetInstanceID(), build.instanceID);

                build.enableBoxCollider(false);
                Assert.False(box.enabled);
                // The sprite covers the whole 64x32 texture with its pivot at the centre, (32,
                // 16).
                build.set_sprite(new Texture2D(64, 32));
                Assert.Equal(new Rect(0, 0, 64, 32), sr.sprite.rect);
                Assert.Equal(new Vector2(32, 16), sr.sprite.pivot);

                var boss = new GameObject("Boss");
                var body = boss.AddComponent<Rigidbody2D>();
                var animator = boss.AddComponent<Animator>();
                var con = boss.AddComponent<Bosscontroller>();
                // The boss needs a frame to pick up its components; it has no SpriteRenderer, so
                // that field stays null.
                Engine.Frames(1);
                Assert.Same(body, con._rigid);
                Assert.Same(animator, con._animator);
                Assert.Null(con._sprite_renderer);
            }
            finally
            {
                Engine.Reset();
            }
        }

        [Fact]
        public void ControllerWraps_ReachEachControllerFromLua()
        {
            Engine.Reset();
            // All eleven controller wraps are registered so Check can reach each type from Lua.
            LuaKit.Start(bind: L =>
            {
                GameWorld_GameController_BuildObjcontrollerWrap.Register(L);
                GameWorld_GameController_MonkeycontrollerWrap.Register(L);
                GameWorld_GameController_RopecontrollerWrap.Register(L);
                GameWorld_GameController_ScenecontrollerWrap.Register(L);
                GameWorld_GameController_MapcontrollerWrap.Register(L);
                GameWorld_GameController_AudiocontrollerWrap.Register(L);
                GameWorld_GameController_NiceVibrationscontrollerWrap.Register(L);
                GameWorld_GameController_BosscontrollerWrap.Register(L);
                GameWorld_GameController_GameUserDataWrap.Register(L);
                GameWorld_GameController_LanguagecontrollerWrap.Register(L);
                GameWorld_GameController_IOScontrollerWrap.Register(L);
            });
            try
            {
                // Check returns its results joined by spaces, in the order of the expected string:
                // angle, cross point, controller match, rope count, tree match, play count, read
                // flag, gold, iPad, language, vibration and version.
                LuaKit.Run(@"
function Check(scene, monkey, map, boss, build, ios, lang, vib, clip)
    local out = {}
    local function add(v) out[#out + 1] = tostring(v) end
    add(string.format('%.0f', scene:getAngle({ x = 0, y = 0, z = 0 }, { x = 1, y = 1, z = 0 })))
    add(scene:find_crossPoint({ x = 0, y = 0, z = 0 }, { x = 2, y = 2, z = 0 }, { x = 0, y = 2, z = 0 }, { x = 2, y = 0, z = 0 }))
    scene._gameStatus = 1
    scene.cur_rope_idx = scene._gameStatus + 1
    add(scene._monkeyObjController == monkey)
    monkey:changeRopeTimes(2)
    add(monkey._ropeNum)
    add(map._breakTree == boss._bossObj)
    build:enableBoxCollider(false)
    build._blood = 5
    Audiocontroller.Instance:SoundPlay('hit', clip, 0.5)
    add(Audiocontroller.Instance:getPlayNum('hit'))
    local data = GameUserData.New()
    data:set_data('gold', '30')
    ios._pcuserdata = data
    ios:WriteData()
    ios:LoadData()
    add(ios.readSuccess)
    add(ios._netuserdata:get_data('gold'))
    add(IOScontroller.isIPad())
    lang:changeLanguage(10, 'en')
    add(lang.language)
    vib:TriggerLightImpact()
    add(vib._debugString .. '/' .. NiceVibrationscontroller._CURRENTVERSION)
    return table.concat(out, ' ')
end");
                var monkey = new GameObject("MonkeyObj").AddComponent<Monkeycontroller>();
                var scene = new GameObject("Scene").AddComponent<Scenecontroller>();
                scene._monkeyObjController = monkey;
                var tree = new GameObject("Tree");
                var map = new GameObject("Map").AddComponent<Mapcontroller>();
                // The map and the boss share one tree, so their comparison in Lua is true.
                map._breakTree = tree;
                var boss = new GameObject("Boss").AddComponent<Bosscontroller>();
                boss._bossObj = tree;
                var box = new GameObject("Build").AddComponent<BoxCollider2D>();
                var build = box.gameObject.AddComponent<BuildObjcontroller>();
                // Lua reaches this component only through Audiocontroller.Instance.
                new GameObject("Audio").AddComponent<Audiocontroller>();
                var args = new object[] { scene, monkey, map, boss, build, new GameObject("IOS").AddComponent<IOScontroller>(),
                    new GameObject("Lang").AddComponent<Languagecontroller>(), new GameObject("Vib").AddComponent<NiceVibrationscontroller>(),
                    AudioClip.Create("hit", 44100, 1, 44100, false) };

                var check = Lua.GetFunction("Check");
                check.BeginPCall();
                // The arguments are pushed in the order of Check's parameters.
                foreach (var a in args) check.Push(a);
                check.PCall();
                // The single return value is read before EndPCall ends the call.
                string result = check.CheckValue<string>();
                check.EndPCall();
                Assert.Equal("-135 true true 2 true 1 true 30 false 10 LightImpact/1.0", result);
                // Writes made in Lua reach the C# objects: cur_rope_idx is 1 + 1 = 2, the box is
                // disabled and _blood is 5.
                Assert.Equal(2, scene.cur_rope_idx);
                Assert.False(box.enabled);
                Assert.Equal(5, build._blood);
            }
            finally
            {
                LuaKit.End();
                Engine.Reset();
            }
        }
    }
}
