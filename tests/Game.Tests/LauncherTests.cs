/*
 * Tests the Launcher component: which platform setting it picks, adding the entry component once
 * preparation ends, coroutine helpers run on the launcher, app arguments, the Log facade, and
 * yield handles. Kit builds the launcher object while it is inactive, writes its private fields by
 * path, then activates it so Awake sees complete settings. LogCapture becomes Log's handler and
 * also listens to engine log messages; Dispose restores the handler, level and Enable.
 * EntryProbe's static counter shows how often the entry component woke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LauncherManager;
using LauncherManager.Helpers;
using LauncherManager.LLog;
using UnityEngine;
using Xunit;
using LogType = LauncherManager.LogType;

namespace Game.Tests
{
    public class EntryProbe : MonoBehaviour
    {
        /// <summary>
        /// A static counter shared across tests; Start_PicksDefaultSettingAndAddsEntryComponent
        /// sets it to 0 before counting.
        /// </summary>
        public static int Awakes;
        void Awake() { Awakes++; }
    }

    // Builds what the first scene holds, as the Player does; captures Log output.
    static class Kit
    {
        public static void Set(object target, string field, object value)
        {
            // A false result throws, so a renamed field fails loudly instead of silently keeping
            // its default.
            if (!ReflectHelper.SetValueByPath(target, field, value))
                throw new MissingFieldException(target.GetType().Name, field);
        }

        // args: application arguments "key=value", as the Player's --arg sets them.
        public static PlatformSetting Setting(string name, bool overridden, string loader = "", params string[] args)
        {
            var s = new PlatformSetting();
            Set(s, "platformName", name);
            Set(s, "overridden", overridden);
            Set(s, "loaderClass", loader);
            // Each argument must contain '=', and it is split at the first one: "mode=a=b" gives
            // key "mode" and value "a=b"; without '=', Substring throws.
            Set(s, "argsKey", new List<string>(Array.ConvertAll(args, a => a.Substring(0, a.IndexOf('=')))));
            Set(s, "argsVal", new List<string>(Array.ConvertAll(args, a => a.Substring(a.IndexOf('=') + 1))));
            return s;
        }

        public static Launcher Launcher(string entry, PlatformSetting def, RuntimePlatform platform = RuntimePlatform.LinuxPlayer, PlatformSetting entrySetting = null)
        {
            var go = new GameObject("Launcher");
            // Kept inactive while fields are written; activating it at the end runs Awake with the
            // fields already set.
            go.SetActive(false);
            var launcher = go.AddComponent<Launcher>();
            Set(launcher, "entryClass", entry);
            Set(launcher, "defaultSetting", def);
            // The platform lists are written only when an entry setting is given; otherwise they
            // keep their defaults.
            if (entrySetting != null)
            {
                Set(launcher, "platformList", new List<RuntimePlatform> { platform });
                Set(launcher, "settingList", new List<PlatformSetting> { entrySetting });
            }
            var cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.transform.SetParent(go.transform);
            cam.transform.localPosition = new Vector3(0f, 0f, -10f);
            cam.AddComponent<Camera>().orthographic = true;
            go.SetActive(true);
            return launcher;
        }

        public static Launcher Launcher()
        {
            // Minimal launcher for tests that only need a running instance: EntryProbe as entry,
            // with a plain default setting.
            return Launcher(typeof(EntryProbe).FullName, Setting("default", false));
        }
    }

    sealed class LogCapture : ILogHandler, IDisposable
    {
        public readonly List<string> Lines = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the previous handler
        /// and level before this object takes over.
        /// </summary>
        readonly ILogHandler saved = Log.LogHandler;
        readonly int savedLevel = Log.LogLevel;

        public LogCapture() { Log.LogHandler = this; Application.logMessageReceived += OnEngineLog; }
        /// <summary>
        /// Engine log lines are prefixed "debug"; Info lines carry the level number, such as
        /// "info3: base".
        /// </summary>
        void OnEngineLog(string text, string stack, UnityEngine.LogType type) { Lines.Add("debug " + type + ": " + text); }
        public void Info(object message, uint logLevel) { Lines.Add("info" + logLevel + ": " + message); }
        public void Error(object message) { Lines.Add("error: " + message); }
        public void Exception(Exception exception) { Lines.Add("exception: " + exception.Message); }
        public void Warning(object message) { Lines.Add("warning: " + message); }
        public bool Has(string part) { return Lines.Exists(l => l.Contains(part)); }

        public void Dispose()
        {
            Log.LogHandler = saved;
            Log.LogLevel = savedLevel;
            // Enable is set to true regardless of what it was before.
            Log.Enable = true;
            Application.logMessageReceived -= OnEngineLog;
        }
    }

    public class LauncherTests
    {
        [Fact]
        public void Start_PicksDefaultSettingAndAddsEntryComponent()
        {
            Engine.Reset();
            EntryProbe.Awakes = 0;
            var def = Kit.Setting("default", false);
            var launcher = Kit.Launcher(typeof(EntryProbe).FullName, def);
            // Instance and Platform are already set on activation, before any frame runs.
            Assert.Same(launcher, LauncherManager.Launcher.Instance);
            Assert.Same(def, LauncherManager.Launcher.Platform);
            Assert.Null(launcher.GetComponent<EntryProbe>());

            // Added once the launcher's preparation ends, on its second frame.
            Engine.Frames(1);
            Assert.Null(launcher.GetComponent<EntryProbe>());
            Engine.Frames(1);
            Assert.NotNull(launcher.GetComponent<EntryProbe>());
            Assert.Equal(1, EntryProbe.Awakes);
        }

        [Fact]
        public void Awake_PlatformEntryOverridesOrIsAgent_AndErrors()
        {
            Engine.Reset();
            var over = Kit.Setting("linux", true, "Linux.Loader");
            // An overridden setting for the current platform replaces the default as Platform.
            Kit.Launcher(typeof(EntryProbe).FullName, Kit.Setting("default", false), Application.platform, over);
            Assert.Same(over, LauncherManager.Launcher.Platform);

            // Not overridden: the default stays current and only its name reads through the agent.
            Engine.Reset();
            var def = Kit.Setting("default", false, "Default.Loader");
            // Not overridden: Platform stays the default object, yet PlatformName reads "linux"
            // while LoaderClass keeps "Default.Loader".
            Kit.Launcher(typeof(EntryProbe).FullName, def, Application.platform, Kit.Setting("linux", false, "Linux.Loader"));
            Assert.Same(def, LauncherManager.Launcher.Platform);
            Assert.Equal("linux", def.PlatformName);
            Assert.Equal("Default.Loader", def.LoaderClass);

            // An entry for another platform is not used.
            Engine.Reset();
            def = Kit.Setting("default", false);
            Kit.Launcher(typeof(EntryProbe).FullName, def, RuntimePlatform.Android, Kit.Setting("android", true));
            Assert.Same(def, LauncherManager.Launcher.Platform);
            Assert.Equal("default", def.PlatformName);

            // A second launcher logs and takes over; an unknown entry class adds nothing; OnDestroy clears the instance.
            using (var log = new LogCapture())
            {
                // No Reset before this, so the earlier launcher still exists; the newer one logs
                // "Multiple instance" and takes Instance.
                var second = Kit.Launcher("No.Such.Entry", Kit.Setting("x", false));
                Assert.True(log.Has("Multiple instance"));
                Assert.Same(second, LauncherManager.Launcher.Instance);
                // Components are counted before the frame; an unknown entry class adds none.
                int count = second.gameObject.GetComponents<Component>().Length;
                Engine.Frames(1);
                Assert.Equal(count, second.gameObject.GetComponents<Component>().Length);
                UnityEngine.Object.DestroyImmediate(second.gameObject);
                Assert.Null(LauncherManager.Launcher.Instance);
            }
        }

        [Fact]
        public void StartCoroutineE_RunsOverFrames_StopsOnAnyState()
        {
            Engine.Reset();
            Kit.Launcher();
            var steps = new List<string>();
            // Yielding CoroutineState.Break ends the routine, so the third step never runs.
            IEnumerator Steps(string tag)
            {
                steps.Add(tag + "1");
                yield return null;
                steps.Add(tag + "2");
                yield return CoroutineState.Break;
                steps.Add(tag + "3");
            }
            // Both overloads run the first step at once, giving a1 and b1 before any frame.
            LauncherManager.Launcher.StartCoroutineE(() => Steps("a"));
            LauncherManager.Launcher.StartCoroutineE(Steps, "b");
            Assert.Equal(new[] { "a1", "b1" }, steps);
            Engine.Frames(3);
            // Three frames bring a2 and b2 but never a3 or b3.
            Assert.Equal(new[] { "a1", "b1", "a2", "b2" }, steps);

            int ticks = 0;
            IEnumerator Ticker() { while (true) { ticks++; yield return null; } }
            var co = LauncherManager.Launcher.StartCoroutineE(Ticker());
            Engine.Frames(2);
            LauncherManager.Launcher.StopCoroutineE(co);
            int at = ticks;
            Engine.Frames(2);
            // The counter stays where it was when stopped.
            Assert.Equal(at, ticks);
            // A null factory starts nothing and returns null.
            Assert.Null(LauncherManager.Launcher.StartCoroutineE((Func<IEnumerator>)null));
        }

        [Fact]
        public void StartCoroutineE_WithoutLauncher_LogsAndReturnsNull()
        {
            Engine.Reset();
            using (var log = new LogCapture())
            {
                // Reset removed the launcher, so both calls log the null-instance message, two
                // lines in all.
                Assert.Null(LauncherManager.Launcher.StartCoroutineE(new List<int>().GetEnumerator()));
                LauncherManager.Launcher.StopCoroutineE((Coroutine)null);
                Assert.Equal(2, log.Lines.FindAll(l => l.Contains("Launcher instance is null.")).Count);
            }
        }

        [Fact]
        public void AppArgs_ReadFromTheChosenSetting()
        {
            Engine.Reset();
            Kit.Launcher(typeof(EntryProbe).FullName, Kit.Setting("default", false, "", "server=local", "mode=a=b"));
            Assert.Equal("local", LauncherManager.Launcher.Platform.GetAppArg("server"));
            Assert.Equal("a=b", LauncherManager.Launcher.Platform.GetAppArg("mode"));
            // A missing key gives null.
            Assert.Null(LauncherManager.Launcher.Platform.GetAppArg("port"));
        }

        [Fact]
        public void Log_GoesToEngineDebug_FilteredByLevel()
        {
            var seen = new List<string>();
            Application.LogCallback cb = (text, stack, type) => seen.Add(type + ":" + text);
            Application.logMessageReceived += cb;
            int level = Log.LogLevel;
            // With the filter at Info, all four calls reach the engine log as Log, Warning, Error
            // and Exception.
            Log.LogLevel = (int)LogType.Info;
            try
            {
                Log.Info("hello");
                Log.WarningFormat("w{0}", 1);
                Log.Error("bad");
                Log.Exception(new InvalidOperationException("boom"));
            }
            finally { Application.logMessageReceived -= cb; Log.LogLevel = level; }
            Assert.Equal(new[] { "Log:hello", "Warning:w1", "Error:bad" }, seen.GetRange(0, 3));
            // The exception line starts with the type name and message.
            Assert.StartsWith("Exception:System.InvalidOperationException: boom", seen[3]);
        }

        [Fact]
        public void Log_LevelRules()
        {
            using (var log = new LogCapture())
            {
                // The setting's debug level (one enum with the log levels) sets the filter, as GameApp does.
                Log.LogLevel = (int)new PlatformSetting().DebugLevel;
                Log.Info("i"); Log.Warning("w"); Log.Error("e"); Log.Exception(new Exception("x"));
                Assert.Equal(new[] { "error: e", "exception: x" }, log.Lines);

                log.Lines.Clear();
                Log.LogLevel = (int)LogType.Info;
                // The level is added to a base of 3: level 0 prints as info3, level 1 (4) is
                // filtered out at Info, and with the filter at -1 level 7 prints as info10.
                Log.InfoWithLevel("base", 0);
                Log.InfoWithLevelFormat(1, "deeper{0}", 1);
                Log.LogLevel = -1;
                Log.InfoWithLevel("any", 7);
                Assert.Equal(new[] { "info3: base", "info10: any" }, log.Lines);

                log.Lines.Clear();
                // Enable false silences logging, and a null handler silences it without throwing.
                Log.Enable = false;
                Log.Error("off");
                Log.Enable = true;
                Log.LogHandler = null;
                Log.Error("silent");
                Assert.Empty(log.Lines);
            }
        }

        [Fact]
        public void YieldHandle_CoroutineWaitsForCompleteAndListeners()
        {
            Engine.Reset();
            Kit.Launcher();
            var handle = new AssetHandle("tex", typeof(GameObject));
            bool resumed = false;
            UnityEngine.Object heard = null;
            IEnumerator Wait() { yield return handle; resumed = true; }
            // The coroutine yields the handle and stays suspended through the two frames until
            // Complete.
            LauncherManager.Launcher.StartCoroutineE(Wait);
            handle.Listen<AssetHandle>(h => heard = h.Asset);
            Engine.Frames(2);
            Assert.False(resumed);

            var asset = new GameObject("asset");
            // The listener runs inside Complete, so heard is set before any frame; the coroutine
            // resumes on the next frame.
            handle.Complete(asset);
            Assert.Same(asset, heard);
            Engine.Frames(1);
            Assert.True(resumed);
            Assert.Same(asset, handle.Asset);
        }

        [Fact]
        public void YieldHandle_DependsProgressAndRefusals()
        {
            var dep = new ProgressHandle(0.5f);
            var main = new DefaultHandle();
            main.Depend(dep);
            // main reports the open dependency's 0.5, and Complete is held back while it is open.
            Assert.Equal(0.5f, main.Progress);
            main.Complete();
            Assert.False(main.IsCompleted);
            dep.Complete();
            var got = new List<object>();
            main.Listen((h, data) => got.AddRange(data), "u1");
            // This second Complete succeeds now that dep is done; "u1", given to Listen, arrives
            // as the callback's data.
            main.Complete();
            Assert.True(main.IsCompleted);
            Assert.Equal(new object[] { "u1" }, got);

            using (var log = new LogCapture())
            {
                // Listening to a completed handle, and completing it again, each log a refusal.
                main.Listen(h => { });
                main.Complete();
                Assert.True(log.Has("The handle has been completed does not support operation."));
                Assert.True(log.Has("Repeat submit complete."));
            }

            // A listening handle completes with the same args.
            var a = new AssetHandle("a");
            var b = new AssetHandle("b");
            // b listens to a, so completing a completes b with the same asset.
            a.Listen(b);
            var obj = new GameObject("o");
            a.Complete(obj);
            Assert.Same(obj, b.Asset);

            // Parallel shares and clamps; it completes only with all children.
            var p1 = new ProgressHandle(1f);
            var p2 = new ProgressHandle(0f);
            var par = new ParallelHandle(p1, p2);
            // Two children share equally: (1 + 0) / 2 = 0.5; Complete on par is held until both
            // children finish.
            Assert.Equal(0.5f, par.Progress);
            par.Complete();
            p1.Complete();
            Assert.False(par.IsCompleted);
            p2.Complete();
            Assert.True(par.IsCompleted);
            var par2 = new ParallelHandle();
            par2.Add(new ProgressHandle(1f), 0.75f);
            par2.Add(new ProgressHandle(1f), 0.5f);
            // The weights 0.75 and 0.5 add to 1.25, and the progress is held at 1.
            Assert.Equal(1f, par2.Progress, 4);

            // Steps fold the finished share and clamp the next.
            var step = new StepHandle(new ProgressHandle(0.5f), 0.4f);
            // Half of the 0.4 share gives 0.2; NextStep keeps 0.4 as finished and clamps the 0.8
            // share to the 0.6 left, so half of it gives 0.4 + 0.3 = 0.7.
            Assert.Equal(0.2f, step.Progress, 4);
            step.NextStep(new ProgressHandle(0.5f), 0.8f);
            Assert.Equal(0.7f, step.Progress, 4);

            // Interrupt fires listeners only when asked and interrupts open dependencies.
            var inner = new DefaultHandle();
            var outer = new DefaultHandle();
            outer.Depend(inner);
            int fired = 0;
            outer.Listen(h => fired++);
            // Passing true fires the listener once and completes the open inner dependency too.
            outer.Interrupt(true);
            Assert.Equal(1, fired);
            Assert.True(outer.IsCompleted && inner.IsCompleted);
        }
    }
}
