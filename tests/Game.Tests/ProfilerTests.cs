/*
 * Checks the profiling wrappers: Profiler.BeginSample and EndSample push and pop the engine
 * profiler's open samples, and TimeProfiler logs nested timings with one star per open timing, but
 * only while ELVANORDebug.LYBDEBUG is on. The flag is static, so each test that sets it resets it
 * in finally. In the first test it is set before AppKit.Boot, so startup stages are timed and
 * logged.
 */
using System.Collections.Generic;
using CoreFoundation;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ProfilerTests
    {
        [Fact]
        public void Profilers_SampleAppFramesAndTimeStartup()
        {
            ELVANORDebug.LYBDEBUG = true;
            try
            {
                using (var log = new LogCapture())
                {
                    AppKit.Boot();
                    Assert.True(log.Has("SceneManager.Initialize"));
                    Assert.True(log.Has("App.OnInitializing"));
                    // At least one startup timing is logged at depth one.
                    Assert.True(log.Lines.Exists(l => l.StartsWith("error: PWTest:RunTime :*")));
                }
                // The app's samples reach the engine's profiler: open around the app's update, all closed after the frame.
                var app = (TestApp)App.Instance;
                Engine.Frames(1);
                // During the app's update, only the "App.Update" sample is open.
                Assert.Equal(new[] { "App.Update" }, app.SamplesInUpdate);
                Assert.Empty(UnityEngine.Profiling.Profiler.openSamples);
            }
            finally
            {
                ELVANORDebug.LYBDEBUG = false;
                AppKit.End();
            }
        }

        [Fact]
        public void Profilers_Rules()
        {
            Profiler.BeginSample("frame");
            Profiler.BeginSampleObject("draw", new GameObject("obj"));
            Assert.Equal(new[] { "frame", "draw" }, UnityEngine.Profiling.Profiler.openSamples);
            Profiler.EndSample();
            Assert.Equal(new[] { "frame" }, UnityEngine.Profiling.Profiler.openSamples);
            Profiler.EndSample();

            using (var log = new LogCapture())
            {
                // Off: nothing is timed.
                TimeProfiler.Begin("off");
                // The Begin above ran while the flag was off and was never recorded, so this End
                // finds no timing and logs nothing.
                ELVANORDebug.LYBDEBUG = true;
                TimeProfiler.End("off");
                // One star per open timing; a repeated Begin is ignored, an unknown End too.
                TimeProfiler.Begin("outer");
                TimeProfiler.Begin("inner");
                TimeProfiler.Begin("inner");
                TimeProfiler.End("inner");
                TimeProfiler.End("outer");
                TimeProfiler.End("outer");
                ELVANORDebug.LYBDEBUG = false;
                Assert.Equal(2, log.Lines.Count);
                // The inner timing ends first and is logged first, with two stars because outer is
                // still open. The second inner Begin and the second outer End add no lines.
                Assert.StartsWith("error: PWTest:RunTime :** inner is", log.Lines[0]);
                Assert.StartsWith("error: PWTest:RunTime :* outer is", log.Lines[1]);
            }
        }
    }
}
