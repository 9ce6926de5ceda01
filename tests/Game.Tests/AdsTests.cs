/*
 * Drives the ad controller from Lua, the way a game script would. A generated wrapper exposes
 * OpenADcontroller to a small script that binds the component and records each code passed to
 * OnAdsBack. Engine.Frames advances frames so that loads, shows and queued callbacks complete, and
 * each step is checked through loadingList, admobQueue, log text and the recorded codes. The
 * second test checks the analytics controller's start settings and the events it sends. The Lua
 * state, the SDK switches, the log handler and Analytics are all static, so each test sets them up
 * and restores them in finally.
 */
using System.Collections.Generic;
using System.Text;
using FenvaDex.Union;
using GameWorld.GameController;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AdsTests
    {
        /// <summary>
        /// Codes joins with commas everything OnAdsBack has received, so an empty string means no
        /// callback has reached Lua yet, and "5000,5002,5001" means three callbacks in that order.
        /// </summary>
        const string AdsLua = @"
codes = {}
function OnAdsBack(code) codes[#codes + 1] = code end
function Codes() return table.concat(codes, ',') end
function Bind(c) ad = c end
function Load(i) ad:LoadAd(i) end
function Show(i) ad:ShowAd(i) end
function Loaded(i) return ad:CheckAdLoaded(i) end";

        [Fact]
        public void OpenADcontroller_LoadsShowsAndReportsToLua()
        {
            Engine.Reset();
            var logs = new List<string>();
            Application.LogCallback log = (text, stack, type) => logs.Add(text);
            Application.logMessageReceived += log;
            Lua.lua = new LuaState();
            // Every file name returns this same script, so DoFile("ads") below loads AdsLua.
            Lua.FileReader = name => Encoding.UTF8.GetBytes(AdsLua);
            try
            {
                Lua.lua.BeginModule(null);
                // Registering the wrapper in the global module is what lets the script call
                // ad:LoadAd, ad:ShowAd and ad:CheckAdLoaded on the bound component.
                GameWorld_GameController_OpenADcontrollerWrap.Register(Lua.lua);
                Lua.lua.EndModule();
                Lua.lua.DoFile("ads");
                var ads = new GameObject("Ads").AddComponent<OpenADcontroller>();
                Lua.lua.GetFunction("Bind").Call(ads);
                var codes = Lua.lua.GetFunction("Codes");
                var load = Lua.lua.GetFunction("Load");
                var show = Lua.lua.GetFunction("Show");
                var loaded = Lua.lua.GetFunction("Loaded");

                foreach (var i in new[] { 0, 1, 5 }) load.Call(i);
                Assert.True(ads.loadingList[0] && ads.loadingList[1] && ads.loadingList[5]);
                Assert.False(loaded.Invoke<int, bool>(0));
                Engine.Frames(1);
                Assert.False(ads.loadingList[0] || ads.loadingList[1] || ads.loadingList[5]);
                // Banner and interstitial count as loaded once their express ads arrive.
                foreach (var i in new[] { 0, 1, 5 }) Assert.True(loaded.Invoke<int, bool>(i));
                load.Call(0);
                Assert.False(ads.loadingList[0]);

                show.Call(0);
                show.Call(1);
                Engine.Frames(1);
                Assert.Contains("穿山甲广告 express OnAdShow,type: ========= 0", logs);
                Assert.Contains("穿山甲广告 express OnAdClose,type: ========= 1", logs);

                // Closing the video disposes it, requests the next one and queues 5000 for Update.
                show.Call(5);
                Engine.Frames(1);
                // After one frame the code is still waiting in admobQueue and Lua has heard
                // nothing. The next frame's Update drains the queue and passes 5000 to OnAdsBack.
                Assert.Single(ads.admobQueue);
                Assert.True(ads.loadingList[5]);
                Assert.Equal("", codes.Invoke<string>());
                Engine.Frames(1);
                Assert.Empty(ads.admobQueue);
                Assert.Equal("5000", codes.Invoke<string>());
                Assert.True(loaded.Invoke<int, bool>(5));

                // A video that stops before its end reports the error, then closes without the reward.
                SDK.VideoError = true;
                show.Call(5);
                // Three frames are stepped so that both new codes arrive. They come after the
                // earlier 5000.
                Engine.Frames(3);
                Assert.Equal("5000,5002,5001", codes.Invoke<string>());

                // A load error only clears the in-flight flag: nothing is loaded and Lua hears nothing.
                SDK.LoadErrorCode = 40001;
                // Both ads are disposed first so that Loaded can only become true from the new
                // loads. Otherwise the ads loaded earlier would still count.
                ads.DisposeRewardAd();
                ads.DisposeNativeNannerAd();
                load.Call(5);
                load.Call(0);
                Engine.Frames(1);
                Assert.False(ads.loadingList[5] || ads.loadingList[0]);
                Assert.False(loaded.Invoke<int, bool>(5) || loaded.Invoke<int, bool>(0));
                Assert.Equal("5000,5002,5001", codes.Invoke<string>());
            }
            finally
            {
                // The SDK switches are static, so they are put back even when an assert fails, and
                // later tests get loads and videos that succeed.
                SDK.LoadErrorCode = 0;
                SDK.VideoError = false;
                Application.logMessageReceived -= log;
                Lua.FileReader = null;
                Lua.Shutdown();
            }
        }

        [Fact]
        public void Umengcontroller_StartsAndSendsEvents()
        {
            Engine.Reset();
            // Analytics keeps its settings and events in static state, so it is cleared both
            // before and after the test.
            Umeng.Analytics.Reset();
            try
            {
                var umeng = new GameObject("Umeng").AddComponent<Umengcontroller>();
                // The controller sets up Analytics when the engine starts it, so one frame must
                // pass before the settings can be read.
                Engine.Frames(1);
                Assert.Equal("YOUR_UMENG_APP_KEY", Umeng.Analytics.AppKey);
                Assert.Equal("taptap", Umeng.Analytics.ChannelId);
                Assert.True(Umeng.Analytics.LogEnabled);
                umeng.Event("level_win");
                umeng.Event("level_fail", "stage_3");
                Assert.Equal(new[] { "level_win", "level_fail" }, Umeng.Analytics.Events.ConvertAll(e => e.Key));
                // The sub name is not sent: both events carry only val = 1.
                Assert.All(Umeng.Analytics.Events, e => Assert.Equal(new Dictionary<string, string> { { "val", "1" } }, e.Value));
            }
            finally
            {
                Umeng.Analytics.Reset();
            }
        }
    }
}
