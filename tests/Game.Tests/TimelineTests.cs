/*
 * Builds timelines in code and plays them frame by frame to check what each custom track does to
 * Lua, time scale and transforms. NewDirector resets the engine, then gives a director with an
 * empty TimelineAsset; AddClip places a default clip on a track and returns its asset so a test
 * can set the clip's fields before Play. PlayTo then steps engine frames until a chosen director
 * time, and the test checks state at each stop. The script track test points the static
 * Lua.FileReader at an inline chunk and restores it in finally, so later tests read files normally
 * again.
 */
using System.Text;
using CoreFoundation;
using GameWorld.Luas.Proxies;
using LauncherManager.Variables;
using LuaInterface;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using Xunit;

namespace Game.Tests
{
    public class TimelineTests
    {
        /// <summary>
        /// The engine is reset before anything is created, so objects and time from earlier tests
        /// do not carry over; the timeline comes back through the out parameter so the caller can
        /// add tracks to it.
        /// </summary>
        static PlayableDirector NewDirector(out TimelineAsset timeline)
        {
            Engine.Reset();
            var director = new GameObject("Director").AddComponent<PlayableDirector>();
            timeline = ScriptableObject.CreateInstance<TimelineAsset>();
            director.playableAsset = timeline;
            return director;
        }

        /// <summary>
        /// The cast of the clip asset to T throws InvalidCastException when the track's default
        /// clip asset is not a T.
        /// </summary>
        static T AddClip<T>(TrackAsset track, double start, double duration) where T : Object
        {
            var clip = track.CreateDefaultClip();
            clip.start = start;
            clip.duration = duration;
            return (T)clip.asset;
        }

        // Runs frames until the director's time reaches t, or to its end when t is past it.
        static void PlayTo(PlayableDirector director, double t)
        {
            // The 1000-frame cap bounds the wait, and the loop also stops once the director is no
            // longer playing. With t past the end, for example 10, it stops when the director
            // pauses at its end, not at time 10.
            for (int i = 0; i < 1000 && director.state == PlayState.Playing && director.time < t; i++) Engine.Frames(1);
        }

        /// <summary>
        /// OnClip records each call as self:name:index:a:b, and the expected strings show index 0
        /// for the first clip and an empty last field where actionArgs2 was never set. Bind stores
        /// the Lua function and its self in the clip's values under 'fun' and 'actionSelf'.
        /// </summary>
        const string ScriptLua = @"
calls = {}
function OnClip(self, name, index, a, b) calls[#calls + 1] = string.format('%s:%s:%d:%s:%s', self, name, index, a, b) end
function Calls() return table.concat(calls, '|') end
function Bind(clip, owner) clip:SetValue('fun', OnClip) clip:SetValue('actionSelf', owner) end";

        [Fact]
        public void ScriptTrack_CallsLuaFunctionWhenClipStarts()
        {
            var director = NewDirector(out var timeline);
            var track = timeline.CreateTrack<ScriptTrack>(null, "Script");
            var open = AddClip<ScriptClip>(track, 0.1, 0.2);
            open.actionName = "open";
            open.actionArgs = "a";
            open.actionArgs2 = "b";
            var close = AddClip<ScriptClip>(track, 0.5, 0.2);
            close.actionName = "close";
            close.actionArgs = "c";
            var L = new LuaState();
            // Every file name gets the same chunk, so DoFile("timeline") below runs ScriptLua.
            Lua.FileReader = name => Encoding.UTF8.GetBytes(ScriptLua);
            try
            {
                L.BeginModule(null);
                // The wrap must be registered inside a module before the chunk runs, or Lua cannot
                // call clip:SetValue.
                CoreFoundation_ScriptClipWrap.Register(L);
                L.EndModule();
                L.DoFile("timeline");
                var calls = L.GetFunction("Calls");
                // Binding happens before Play because the queued values only reach the graph that
                // Play builds.
                L.GetFunction("Bind").Call(open, "owner");
                L.GetFunction("Bind").Call(close, "owner");
                director.Play();

                // At 0.05 the first clip, which starts at 0.1, has not begun, so nothing is
                // recorded yet.
                PlayTo(director, 0.05);
                Assert.Equal("", calls.Invoke<string>());
                // By 0.3 the open clip (0.1 to 0.3) has started, while the close clip at 0.5 has
                // not.
                PlayTo(director, 0.3);
                Assert.Equal("owner:open:0:a:b", calls.Invoke<string>());
                PlayTo(director, 10);
                Assert.Equal("owner:open:0:a:b|owner:close:1:c:", calls.Invoke<string>());
                // Queued values reach only the graph built next: played again, the clips have no function.
                director.Play();
                PlayTo(director, 10);
                Assert.Equal("owner:open:0:a:b|owner:close:1:c:", calls.Invoke<string>());
            }
            finally
            {
                Lua.FileReader = null;
                L.Dispose();
            }
        }

        [Fact]
        public void TimeScaleTrack_DrivesTimeScaleAlongClips()
        {
            var director = NewDirector(out var timeline);
            // Unscaled game time keeps the director's clock at full speed while the track changes
            // Time.timeScale.
            director.timeUpdateMode = DirectorUpdateMode.UnscaledGameTime;
            var track = timeline.CreateTrack<TimeScaleTrack>(null, "Scale");
            var slow = AddClip<TimeScaleClip>(track, 0, 1.01);
            slow.value = 0.5f;
            // With reset off, the slow clip's 0.5 stays in place after it ends, through the gap
            // from 1.01 to 1.5.
            slow.reset = false;
            slow.currentCurve = AnimationCurve.Linear(0, 0, 1, 1);
            var fast = AddClip<TimeScaleClip>(track, 1.5, 0.51);
            fast.value = 2f;
            fast.currentCurve = AnimationCurve.Linear(0, 0, 1, 1);
            director.Play();

            PlayTo(director, 0.5);
            // The scale moves linearly from the base 1 toward 0.5: at time 0.505 it is 1 - 0.5 *
            // 0.5 = 0.75.
            Assert.Equal(1 - 0.5 * director.time / 1.01, Time.timeScale, 3);
            PlayTo(director, 1.2);
            Assert.Equal(0.5f, Time.timeScale, 3);
            PlayTo(director, 1.75);
            // The fast clip starts from the 0.5 left in place and rises by 1.5 toward 2: at time
            // 1.755 it is 0.5 + 1.5 * 0.5 = 1.25.
            Assert.Equal(0.5 + 1.5 * (director.time - 1.5) / 0.51, Time.timeScale, 3);
            // At the end the graph is destroyed; the clip started last has reset, so the base scale returns.
            PlayTo(director, 10);
            Assert.Equal(PlayState.Paused, director.state);
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void PositionTweenTrack_MovesBoundTransformClipAfterClip()
        {
            var director = NewDirector(out var timeline);
            var track = timeline.CreateTrack<PositionTweenTrack>(null, "Move");
            var mover = new GameObject("Mover").transform;
            // Binding by track name succeeds for the existing "Move" track and fails for the
            // unknown "None"; an object that has no director gives no binding.
            Assert.True(Tool.TimeLineManager.SetGenericBinding(director.gameObject, "Move", mover));
            Assert.Same(mover, Tool.TimeLineManager.getBind(director, "Move"));
            Assert.False(Tool.TimeLineManager.SetGenericBinding(director.gameObject, "None", mover));
            Assert.Null(Tool.TimeLineManager.getBind(new GameObject("Empty"), "Move"));

            var right = AddClip<PositionTweenClip>(track, 0, 1.01);
            right.endLocation = new Vector3(10, 0, 0);
            right.offXYAdd = false;
            right.space = new NEnum(Space.World);
            right.currentCurve = AnimationCurve.Linear(0, 0, 1, 1);
            var up = AddClip<PositionTweenClip>(track, 1.01, 1.01);
            up.endLocation = new Vector3(10, 5, 0);
            up.offXYAdd = false;
            up.space = new NEnum(Space.World);
            up.endReset = true;
            up.currentCurve = AnimationCurve.Linear(0, 0, 1, 1);
            director.Play();

            PlayTo(director, 0.5);
            // x grows linearly toward 10: at time 0.505 it is 5.
            Assert.Equal(10 * director.time / 1.01, mover.position.x, 3);
            // The second clip starts from where the first left the transform.
            PlayTo(director, 1.5);
            Assert.Equal(10f, mover.position.x, 3);
            // In the second clip x stays at 10 while y climbs from 0 to 5.
            Assert.Equal(5 * (director.time - 1.01) / 1.01, mover.position.y, 3);
            PlayTo(director, 10);
            // With endReset set on the last clip, the transform is back at the origin once the
            // timeline has ended.
            Assert.Equal(Vector3.zero, mover.position);
        }

        [Fact]
        public void TransformTweenTrack_MovesBoundTransformToEndLocation()
        {
            var director = NewDirector(out var timeline);
            var track = timeline.CreateTrack<TransformTweenTrack>(null, "Fly");
            var flyer = new GameObject("Flyer").transform;
            director.SetGenericBinding(track, flyer);
            var target = new GameObject("Target").transform;
            target.position = new Vector3(4, 2, 0);
            target.rotation = Quaternion.Euler(0, 0, 90);
            var clip = AddClip<TransformTweenClip>(track, 0.5, 1.01);
            // The end location is an exposed reference named "target", which SetClipValue resolves
            // below.
            clip.endLocation.exposedName = new PropertyName("target");
            // The offset adds to the target's (4, 2), which makes the end position (5, 3).
            clip.endOff = new Vector2(1, 1);
            clip.currentCurve = AnimationCurve.Linear(0, 0, 1, 1);
            // As a script does it: find the clip through Util, bind the clip's exposed reference.
            var found = (TimelineClip)UtilProxy.timeLineClip((TrackAsset)UtilProxy.GetRootTracks(director)[0])[0];
            Assert.Same(clip, found.asset);
            // One track gives one output.
            Assert.Single(UtilProxy.timeLineOutPuts(director));
            UtilProxy.SetClipValue("target", null, director, target);
            director.Play();

            PlayTo(director, 0.4);
            // Before the clip starts at 0.5, the flyer stays at the origin.
            Assert.Equal(Vector3.zero, flyer.position);
            PlayTo(director, 1.0);
            // t is the clip's progress: at time 1.0 it is about 0.495, so x is about 2.48 and y is
            // about 1.49.
            float t = (float)((director.time - 0.5) / 1.01);
            Assert.Equal(5 * t, flyer.position.x, 3);
            Assert.Equal(3 * t, flyer.position.y, 3);
            PlayTo(director, 10);
            Assert.Equal(new Vector3(5, 3, 0), flyer.position);
            // At the end the flyer also takes the target's rotation.
            Assert.True(flyer.rotation == target.rotation);
        }
    }
}
