using System.Collections.Generic;
using CoreFoundation;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Found by CoreFoundation.Profiler through reflection, as any IProfiler would be.
    public class RecordingProfiler : IProfiler
    {
        public static bool Recording;
        public static readonly List<string> Samples = new List<string>();
        public void BeginSample(string name) { if (Recording) Samples.Add("+" + name); }
        public void BeginSample(string name, Object targetObject) { if (Recording) Samples.Add("+" + name + "@" + targetObject.name); }
        public void EndSample() { if (Recording) Samples.Add("-"); }
    }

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
                    Assert.True(log.Lines.Exists(l => l.StartsWith("error: PWTest:RunTime :*")));
                }
                RecordingProfiler.Samples.Clear();
                RecordingProfiler.Recording = true;
                Engine.Frames(1);
                RecordingProfiler.Recording = false;
                Assert.Equal(new[] { "+AssetLoader.Update", "-", "+InputManager.Update", "-", "+App.Update", "-", "+SceneManager.Update", "-" },
                    RecordingProfiler.Samples);
            }
            finally
            {
                RecordingProfiler.Recording = false;
                ELVANORDebug.LYBDEBUG = false;
                AppKit.End();
            }
        }

        [Fact]
        public void Profilers_Rules()
        {
            RecordingProfiler.Samples.Clear();
            RecordingProfiler.Recording = true;
            Profiler.BeginSampleObject("draw", new GameObject("obj"));
            Profiler.EndSample();
            RecordingProfiler.Recording = false;
            Assert.Equal(new[] { "+draw@obj", "-" }, RecordingProfiler.Samples);

            using (var log = new LogCapture())
            {
                // Off: nothing is timed.
                TimeProfiler.Begin("off");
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
                Assert.StartsWith("error: PWTest:RunTime :** inner is", log.Lines[0]);
                Assert.StartsWith("error: PWTest:RunTime :* outer is", log.Lines[1]);
            }
        }
    }
}
