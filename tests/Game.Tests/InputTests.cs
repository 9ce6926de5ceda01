using System.Collections.Generic;
using System.Reflection;
using CoreFoundation.Inputs;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class InputTests
    {
        /// <summary>
        /// Parallel lists: events[i] names the event that carried data[i]; both are emptied at the
        /// start of every Step.
        /// </summary>
        readonly List<string> events = new List<string>();
        readonly List<InputData> data = new List<InputData>();

        // Boots the app (it pumps InputManager each frame) with fresh gesture state and a recorder on every event.
        void Begin()
        {
            AppKit.Boot();
            foreach (var name in new[] { "stateInfoMap", "multiClickEvents" })
            {
                // The two fields are private statics; if either is renamed, GetField returns null
                // and Begin fails with a NullReferenceException.
                var state = typeof(InputManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                state.GetType().GetMethod("Clear").Invoke(state, null);
            }
            InputManager.Down += l => Record("Down", l);
            InputManager.Up += l => Record("Up", l);
            InputManager.Click += l => Record("Click", l);
            InputManager.MultiClick += l => Record("MultiClick", l);
            InputManager.DoubleClick += l => Record("DoubleClick", l);
            InputManager.Holding += l => Record("Holding", l);
            InputManager.Sliding += l => Record("Sliding", l);
            Engine.Frames(30);
        }

        void Record(string name, List<InputData> list)
        {
            // For example, a hold that goes on for pointer 0 is recorded as "Holding+:0".
            foreach (var d in list) { events.Add(name + (d.Ongoing ? "+" : "") + ":" + d.Id); data.Add(d); }
        }

        void End()
        {
            // Destory is the method's own spelling.
            InputManager.Destory();
            InputManager.SetPickSelector(null);
            InputManager.EnableInput = true;
            InputManager.ValidRect = new Rect(0f, 0f, 1f, 1f);
            AppKit.End();
        }

        List<string> Step(System.Action input, int frames = 1)
        {
            events.Clear();
            data.Clear();
            input();
            Engine.Frames(frames);
            // Returns a copy, so the next Step clearing events does not empty a list already
            // handed out.
            return new List<string>(events);
        }

        /// <summary>
        /// x = 100 is left of the 300 split used by the pick selector and left of the 600 point
        /// used for ValidRect.
        /// </summary>
        static readonly Vector3 P = new Vector3(100f, 200f, 0f);

        [Fact]
        public void Input_MouseClickOnAppFrames()
        {
            try
            {
                Begin();
                Assert.Equal(new[] { "Down:0" }, Step(() => Input.SetMouse(P, true)));
                Assert.Equal(P, data[0].Current);
                // A release one pixel away still counts as a click; data[1] is the Click's data,
                // whose Start keeps the press point and Current the release point.
                Assert.Equal(new[] { "Up:0", "Click:0", "MultiClick:0" }, Step(() => Input.SetMouse(P + Vector3.right, false)));
                Assert.Equal(P, data[1].Start);
                Assert.Equal(P + Vector3.right, data[1].Current);
            }
            finally { End(); }
        }

        [Fact]
        public void Input_ClickKinds()
        {
            try
            {
                Begin();
                // A quick second click is a double click; MultiClick repeats while the last click is recent.
                Step(() => Input.SetMouse(P, true));
                Step(() => Input.SetMouse(P, false));
                Step(() => Input.SetMouse(P, true));
                // The second quick release gives Up, MultiClick and DoubleClick but no Click, and
                // the next idle frame repeats MultiClick.
                Assert.Equal(new[] { "Up:0", "MultiClick:0", "DoubleClick:0" }, Step(() => Input.SetMouse(P, false)));
                Assert.Equal(new[] { "MultiClick:0" }, Step(() => { }));
                Step(() => { }, 30);
                // After 30 idle frames the click window has passed and nothing more is raised.
                Assert.Empty(Step(() => { }));

                // With a pick selector, press and release must pick the same object.
                var a = new GameObject("a");
                var b = new GameObject("b");
                // Points left of x = 300 pick a, others b; pressing at 100 and releasing at 400
                // picks different objects, so only Up is raised.
                InputManager.SetPickSelector(p => p.x < 300f ? a : b);
                Step(() => Input.SetMouse(P, true));
                Assert.Equal(new[] { "Up:0" }, Step(() => Input.SetMouse(new Vector3(400f, 200f, 0f), false)));
                // 30 idle frames end the click window, so the next press starts fresh instead of
                // making a double click.
                Step(() => { }, 30);
                Step(() => Input.SetMouse(P, true));
                Assert.Contains("Click:0", Step(() => Input.SetMouse(P, false)));

                // Other mouse buttons are their own ids.
                Step(() => Input.SetMouseButton(1, true));
                Assert.Contains("Click:1", Step(() => Input.SetMouseButton(1, false)));
            }
            finally { End(); }
        }

        [Fact]
        public void Input_HoldSlideTouchesAndFilters()
        {
            try
            {
                Begin();
                // Holding starts after HoldingMinTime, then goes on each frame; releasing late is no click.
                Step(() => Input.SetMouse(P, true));
                // After 20 still frames, the first event is Holding and the last one is the
                // ongoing Holding+.
                var held = Step(() => { }, 20);
                Assert.Equal("Holding:0", held[0]);
                Assert.Equal("Holding+:0", held[held.Count - 1]);
                // Releasing after a hold gives Up only, with no Click.
                Assert.Equal(new[] { "Up:0" }, Step(() => Input.SetMouse(P, false)));

                // Moving SlidingMinPixel within SlidingMinTime starts a slide; it goes on while pressed.
                Step(() => { }, 30);
                Step(() => Input.SetMouse(P, true));
                Step(() => Input.SetMousePosition(P + new Vector3(10f, 0f, 0f)));
                // 10 px alone starts nothing; reaching 130 px starts Sliding, and Start still
                // holds the press point P.
                Assert.Equal(new[] { "Sliding:0" }, Step(() => Input.SetMousePosition(P + new Vector3(130f, 0f, 0f))));
                Assert.Equal(P, data[0].Start);
                Assert.Equal(new[] { "Sliding+:0" }, Step(() => { }));
                Assert.Equal(new[] { "Up:0" }, Step(() => Input.SetMouse(P, false)));

                // Touches replace the mouse while present.
                Assert.Equal(new[] { "Down:7" }, Step(() =>
                {
                    // The mouse button is held too, yet only the touch's Down:7 appears, so
                    // touches win while present.
                    Input.SetMouseButton(0, true);
                    Input.SetTouches(new Touch { fingerId = 7, phase = TouchPhase.Began, position = new Vector2(50f, 50f) });
                }));
                Assert.Contains("Up:7", Step(() => Input.SetTouches(new Touch { fingerId = 7, phase = TouchPhase.Ended, position = new Vector2(50f, 50f) })));
                // Released outside Step, so no events are recorded before the 30 settling frames.
                Input.SetMouseButton(0, false);
                Step(() => { }, 30);

                // Presses outside ValidRect are ignored, releases are not.
                InputManager.ValidRect = new Rect(0f, 0f, 0.5f, 1f);
                var right = new Vector3(600f, 200f, 0f);
                // With ValidRect cut to the left half, a press at x = 600 raises nothing, but its
                // release still gives Up:0.
                Assert.Empty(Step(() => Input.SetMouse(right, true)));
                Assert.Contains("Up:0", Step(() => Input.SetMouse(right, false)));

                // Disabled input raises nothing.
                InputManager.EnableInput = false;
                // End sets EnableInput back to true.
                Assert.Empty(Step(() => Input.SetMouse(P, true)));
            }
            finally { End(); }
        }
    }
}
