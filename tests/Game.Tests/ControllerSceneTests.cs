// Game controllers on the frame loop: rope drawing (Scenecontroller), the monkey, rope pieces; Lua receives the callbacks.
using GameWorld.GameController;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    static class RopeKit
    {
        // A rope as the prefab holds it: platform and sprite (each with a Collision child), two ends, renderers.
        public static Ropecontroller Rope(string name, bool noRope = false)
        {
            // The rope's fields are filled in by hand where a prefab would hold references;
            // isNoRope marks a rope built from the no-rope object.
            var go = new GameObject(name);
            var rope = go.AddComponent<Ropecontroller>();
            rope.isNoRope = noRope;
            // Only the platform and the sprite get a Collision child; the two end pieces have
            // none.
            rope._ropeObj = Part(go, "RopeObj", true);
            rope._ropeSpritObj = Part(go, "RopeSprit", true);
            rope._leftObj = Part(go, "Left", false);
            rope._rightObj = Part(go, "Right", false);
            // The platform, left and right ends each get their own renderer, so the tests can read
            // the colour set on _showRenderer.
            rope._showRenderer = rope._ropeObj.AddComponent<SpriteRenderer>();
            rope._leftRenderer = rope._leftObj.AddComponent<SpriteRenderer>();
            rope._rightRenderer = rope._rightObj.AddComponent<SpriteRenderer>();
            return rope;
        }

        static GameObject Part(GameObject parent, string name, bool collision)
        {
            var go = new GameObject(name);
            // Parenting under the rope keeps each part moving, turning and activating with it.
            go.transform.SetParent(parent.transform);
            // The child is named Collision so that a lookup by that name finds it, as the
            // Ropecontroller test does with transform.Find.
            if (collision) new GameObject("Collision").transform.SetParent(go.transform);
            return go;
        }

        // The stage: an orthographic main camera (720x1280 px shows x -2.8..2.8, y -5..5: 128 px a unit), the monkey above
        // the drawing area, the scene controller with the rope prefab at _itemList[101]; rope style 1 chosen, game running.
        public static Scenecontroller Stage()
        {
            // The MainCamera tag makes this the camera that Camera.main returns, and touches are
            // turned into world points through it.
            var cam = new GameObject("Main Camera") { tag = "MainCamera" };
            var camera = cam.AddComponent<Camera>();
            // On this screen a point maps to world as ((px − 360) / 128, (py − 640) / 128). For
            // example (232, 640) becomes (−1, 0) and (488, 896) becomes (1, 2).
            camera.orthographic = true;
            // At z −10 the camera sits in front of the sprites at z 0.
            cam.transform.position = new Vector3(0f, 0f, -10f);
            var monkey = new GameObject("MonkeyObj");
            // The rope test relies on this height: the monkey ends up above the rope it draws, so
            // the platform is shown rather than the sprite.
            monkey.transform.position = new Vector3(0f, 5f, 0f);
            // Physics starts off. The scene test expects it to stay off while a rope is only
            // previewed and to turn on once the first rope is committed.
            monkey.AddComponent<Rigidbody2D>().simulated = false;
            monkey.AddComponent<Monkeycontroller>()._initRope = true;
            // There are 102 slots so that index 101 exists; every other entry is a plain
            // placeholder.
            var items = new GameObject[102];
            for (int i = 0; i < items.Length; i++) items[i] = i == 101 ? Rope("Rope").gameObject : new GameObject("Item" + i);
            var scene = new GameObject("Scene").AddComponent<Scenecontroller>();
            scene._monkeyObj = monkey;
            scene._itemList = items;
            // One frame runs the new components' start-up before the game status, the load flag
            // and the rope style are set below.
            Engine.Frames(1);
            scene._gameStatus = 1;
            scene._isloaded = true;
            // After this the scene test expects the prefab at index 101 to be inactive.
            scene.initRope(1);
            return scene;
        }

        /// <summary>
        /// Sets the mouse position and button state, then runs one frame so the controllers read
        /// them. Calls with down true form a press and then drags; down false is the release.
        /// </summary>
        public static void Step(float x, float y, bool down)
        {
            Input.SetMouse(new Vector3(x, y, 0f), down);
            Engine.Frames(1);
        }
    }

    /// <summary>
    /// Each test resets the engine and starts a fresh Lua state, and ends both in finally, so no
    /// objects or Lua globals carry over to the next test.
    /// </summary>
    public class ControllerSceneTests
    {
        /// <summary>
        /// Each callback is recorded as a short text entry, with positions rounded to two decimals.
        /// Log returns the entries joined by ';' and then clears them, so each assertion sees only
        /// what happened since the previous call.
        /// </summary>
        const string SceneLua = @"
log = {}
local function v(p) return string.format('%.2f,%.2f', p.x, p.y) end
function OnMouseDown(screen, world, isrope) log[#log + 1] = 'down ' .. v(screen) .. ' ' .. v(world) .. ' ' .. tostring(isrope) end
function OnMouseMove(dir, s, e) log[#log + 1] = 'move ' .. dir .. ' ' .. v(s) .. ' ' .. v(e) end
function OnAddRope() log[#log + 1] = 'rope' end
function Log() local s = table.concat(log, ';') log = {} return s end";

        static void AssertNear(Vector3 expected, Vector3 actual)
        {
            // Compares within 0.001 units rather than exactly, since positions come from float
            // arithmetic; the message shows both vectors.
            Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual);
        }

        [Fact]
        public void Scenecontroller_PressDragReleaseDrawsTheMonkeysRope()
        {
            Engine.Reset();
            LuaKit.Start();
            try
            {
                // The script is loaded before the stage is built, so the callbacks exist by the
                // first input frame.
                LuaKit.Run(SceneLua);
                var scene = RopeKit.Stage();
                // The test reads this controller back from the scene; Stage itself sets only
                // _monkeyObj.
                var monkey = scene._monkeyObjController;
                Assert.False(scene._itemList[101].activeSelf);

                // Press at (-1, 0), drag to (1, 2): a preview; release there commits the rope.
                RopeKit.Step(232f, 640f, true);
                // By the 128 px a unit mapping, (232, 640) is world (−1, 0). The third argument is
                // true here; the swipe test shows it false while _noJump is set.
                Assert.Equal("down 232.00,640.00 -1.00,0.00 true", LuaKit.Call<string>("Log"));
                RopeKit.Step(488f, 896f, true);
                // During the drag the preview rope is already the monkey's _ropeObj. The reference
                // is kept to check that the commit keeps the same object.
                var rope = monkey._ropeObj.GetComponent<Ropecontroller>();
                Assert.True(rope._ropeSpritObj.activeSelf);
                Assert.False(monkey._rigid.simulated);
                RopeKit.Step(488f, 896f, false);
                // The release logs only OnAddRope; no second down is recorded.
                Assert.Equal("rope", LuaKit.Call<string>("Log"));
                Assert.Same(rope, monkey._ropeObj.GetComponent<Ropecontroller>());
                // A committed rope hangs under the scene object and is placed at the press point.
                Assert.Same(scene.transform, rope.transform.parent);
                AssertNear(new Vector3(-1f, 0f, 0f), rope.transform.position);
                // The right end sits at the release point with z −0.1, just in front of the rope.
                AssertNear(new Vector3(1f, 2f, -0.1f), rope._rightObj.transform.position);
                // The length from (−1, 0) to (1, 2) is √(2² + 2²) = √8 ≈ 2.828. The −135° z angle
                // matches what getAngle((0,0),(1,1)) returns in ControllerTests.
                Assert.Equal(Mathf.Sqrt(8f), rope._ropeScale, 4);
                Assert.Equal(-135f, rope._ropeRotateZ, 3);
                AssertNear(Quaternion.Euler(0f, 0f, -135f).eulerAngles, rope.transform.rotation.eulerAngles);
                // The platform's x scale follows the length: −(√8 + 0.24) / 0.6474 ≈ −4.74.
                Assert.Equal(-(Mathf.Sqrt(8f) + 0.24f) / 0.6474f, rope._ropeObj.transform.localScale.x, 3);
                // The monkey is above the rope: the platform shows, not the sprite; the first rope turns physics on.
                Assert.True(rope._ropeObj.activeSelf && !rope._ropeSpritObj.activeSelf);
                Assert.Equal(new Color(255, 255, 255, 255), rope._showRenderer.color);
                Assert.True(monkey._rigid.simulated);

                // A new press removes the rope; a drag past 6 units is cut to 6 and committed at once.
                RopeKit.Step(232f, 640f, true);
                // The press alone hides the old rope, before any drag.
                Assert.False(rope.gameObject.activeSelf);
                // (680, 0) maps to (2.5, −5), which is √(3.5² + 5²) = √37.25 ≈ 6.10 from (−1, 0).
                // That is past the limit, so the drag commits by itself and the log already ends
                // in 'rope' before any release.
                RopeKit.Step(680f, 0f, true);
                Assert.Equal("down 232.00,640.00 -1.00,0.00 true;rope", LuaKit.Call<string>("Log"));
                var longRope = monkey._ropeObj.GetComponent<Ropecontroller>();
                Assert.Equal(6f, longRope._ropeScale, 4);
                // After the release, 30 frames give the hidden first rope time to be destroyed.
                RopeKit.Step(680f, 0f, false);
                Engine.Frames(30);
                // Unity's overloaded == reports a destroyed object as null, so this checks that
                // the first rope was destroyed and not only hidden.
                Assert.True(rope == null);

                // A tap (no drag) removes the rope; a rope shorter than 1 is not committed.
                RopeKit.Step(232f, 640f, true);
                RopeKit.Step(232f, 640f, false);
                // After the tap the monkey holds no rope at all.
                Assert.Null(monkey._ropeObj);
                RopeKit.Step(232f, 640f, true);
                // (296, 640) maps to (−0.5, 0), only 0.5 from the press point, which is under the
                // minimum length of 1.
                RopeKit.Step(296f, 640f, true);
                RopeKit.Step(296f, 640f, false);
                // Two downs and no 'rope' entry: neither the tap nor the short drag logged
                // OnAddRope.
                Assert.Equal("down 232.00,640.00 -1.00,0.00 true;down 232.00,640.00 -1.00,0.00 true", LuaKit.Call<string>("Log"));
            }
            finally
            {
                // The Lua state is closed even when an assertion fails, and Engine.Reset then
                // clears every object the test made.
                LuaKit.End();
                Engine.Reset();
            }
        }

        [Fact]
        public void Scenecontroller_SwipesNoRopeAndResetStage()
        {
            Engine.Reset();
            LuaKit.Start();
            try
            {
                LuaKit.Run(SceneLua);
                var scene = RopeKit.Stage();
                var monkey = scene._monkeyObjController;

                // While the monkey cannot jump, a held touch is a swipe: each new direction once, cleared on release.
                monkey._noJump = true;
                // (100, 500) maps to (−2.03, −1.09), and with _noJump set the third down argument
                // is false. The release adds the direction 0 entry with zero vectors.
                foreach (var x in new[] { 100f, 100f, 200f, 120f }) RopeKit.Step(x, 500f, true);
                RopeKit.Step(120f, 500f, false);
                Assert.Equal("down 100.00,500.00 -2.03,-1.09 false;move 1 100.00,500.00 0.00,0.00;move 2 200.00,500.00 200.00,500.00;move 0 0.00,0.00 0.00,0.00",
                    LuaKit.Call<string>("Log"));
                // A slow swipe (30 px a frame) is reported once it is over 50 px from its first move.
                foreach (var x in new[] { 300f, 330f, 360f, 390f }) RopeKit.Step(x, 500f, true);
                // The first frame at 300 gives the down at (−0.47, −1.09). Only one direction
                // entry, carrying 330 and 360, comes before the release entry.
                RopeKit.Step(390f, 500f, false);
                Assert.Equal("down 300.00,500.00 -0.47,-1.09 false;move 1 330.00,500.00 360.00,500.00;move 0 0.00,0.00 0.00,0.00",
                    LuaKit.Call<string>("Log"));

                // With no ropes left, the rope drawn is a copy of the no-rope object.
                monkey._noJump = false;
                // With the rope count at zero, the next rope drawn goes through the no-rope
                // object.
                monkey.changeRopeTimes(0);
                var noRope = RopeKit.Rope("NoRope", true).gameObject;
                // The no-rope object stays inactive, while the rope drawn from it is expected to
                // be active with its sprite shown.
                noRope.SetActive(false);
                scene.initNoRope(noRope);
                RopeKit.Step(232f, 640f, true);
                RopeKit.Step(488f, 896f, true);
                RopeKit.Step(488f, 896f, false);
                Assert.Equal("rope", LuaKit.Call<string>("Log"));
                var rope = monkey._ropeObj.GetComponent<Ropecontroller>();
                Assert.True(rope.isNoRope && rope.gameObject.activeSelf && rope._ropeSpritObj.activeSelf);
                Assert.Equal(0.5f, rope._ropeSpritObj.transform.localScale.y);

                // deleteRope both clears the monkey's reference and hides the rope object.
                scene.deleteRope(monkey._ropeObj);
                Assert.Null(monkey._ropeObj);
                Assert.False(rope.gameObject.activeSelf);

                // Builds the chain Launcher/Scene/StageExtra/Piece. After ResetStage and one
                // frame, Piece must be gone while StageExtra itself stays.
                var extra = new GameObject("StageExtra");
                extra.transform.SetParent(new GameObject("Scene").transform);
                extra.transform.parent.SetParent(new GameObject("Launcher").transform);
                var child = new GameObject("Piece");
                child.transform.SetParent(extra.transform);
                scene.ResetStage();
                // Unity carries out Destroy at the end of a frame, so the check waits one frame.
                Engine.Frames(1);
                Assert.True(child == null);
                Assert.True(extra != null);
            }
            finally
            {
                LuaKit.End();
                Engine.Reset();
            }
        }

        [Fact]
        public void Monkeycontroller_FollowsRollsBackAndReportsToLua()
        {
            Engine.Reset();
            // Registering the BuildObjcontroller wrap lets OnCollisionTrigger read c._bType from
            // Lua.
            LuaKit.Start(bind: L => GameWorld_GameController_BuildObjcontrollerWrap.Register(L));
            try
            {
                LuaKit.Run(@"
n = { update = 0, jump = 0 }
hits = {}
function OnUpdateMonkey() n.update = n.update + 1 end
function OnJumpEnd() n.jump = n.jump + 1 end
function OnCollisionTrigger(c, pos) hits[#hits + 1] = c._bType .. '@' .. string.format('%g', pos.y) end
function Count(k) return n[k] end
function Hits() return table.concat(hits, ',') end");
                // The monkey's camera, background blocks, bottom height and rope are set by hand
                // here, not found in a scene.
                var cam = new GameObject("Camera").AddComponent<Camera>().transform;
                var go = new GameObject("MonkeyObj");
                var body = go.AddComponent<Rigidbody2D>();
                var monkey = go.AddComponent<Monkeycontroller>();
                monkey._camera = cam.GetComponent<Camera>();
                monkey._bgBlockLeft = new GameObject("Left");
                monkey._bgBlockBottom = new GameObject("Bottom");
                monkey._bgBlockBottomHeight = 1f;
                monkey._ropeObj = new GameObject("Rope");
                // Past one second Time.time (the lerp factor) is over 1, so the camera lands on its target.
                Engine.Frames(61);
                // Reset runs after the 61 frames, once the camera lerp factor has passed 1.
                monkey.Reset();
                // at(y) puts the monkey at height y and runs one frame, so each call gives the
                // follow logic one sample.
                System.Action<float> at = y => { go.transform.position = new Vector3(0f, y, 0f); Engine.Frames(1); };

                at(10f);
                // No OnUpdateMonkey runs until the body is simulated.
                Assert.Equal(0, Lua.GetFunction("Count").Invoke<string, int>("update"));
                body.simulated = true;
                at(10f);
                // With the monkey at 10 the camera sits 3 lower at 7. The left block follows to
                // the monkey's height, and the bottom block is hidden.
                Assert.Equal(7f, cam.position.y);
                Assert.Equal(10f, monkey._bgBlockLeft.transform.position.y);
                Assert.False(monkey._bgBlockBottom.activeSelf);
                at(12f);
                // Rising from 10 to 12 sets _jumpStatus to 1 and records 12 as the best height. By
                // now OnUpdateMonkey has run once for each of the two simulated frames.
                Assert.Equal(1, monkey._jumpStatus);
                Assert.Equal(2, Lua.GetFunction("Count").Invoke<string, int>("update"));
                Assert.Equal(12f, monkey._curHight);
                at(11f);
                // Dropping to 11 sets status 2, and the camera rolls back to 9.
                Assert.Equal(2, monkey._jumpStatus);
                Assert.Equal(9f, cam.position.y);
                at(2f);
                // At 2 the camera stops at 5 and does not follow the monkey further down.
                Assert.Equal(5f, cam.position.y);
                // Past the dead fall height below the best, the camera stops rolling back.
                monkey.SetDeadFallHeight(5);
                at(20f);
                at(10f);
                // 20 put the camera at 17, the same 3-unit offset seen at 10. The drop to 10 is
                // larger than the dead fall height of 5, so the camera stays at 17.
                Assert.Equal(17f, cam.position.y);

                var build = new GameObject("Build");
                var box = build.AddComponent<BoxCollider2D>();
                var con = build.AddComponent<BuildObjcontroller>();
                con._bType = 7;
                // One collision and two trigger messages give two Lua reports. %g prints each
                // pos.y, the monkey's height, as 10.
                go.SendMessage("OnCollisionEnter2D", new Collision2D(box, null));
                go.SendMessage("OnTriggerEnter2D", box);
                con._isTrigger = true;
                go.SendMessage("OnTriggerEnter2D", box);
                Assert.Equal("7@10,7@10", LuaKit.Call<string>("Hits"));

                monkey.addForce(new Vector2(0f, 100f));
                // A force of 100 upward gives velocity (0, 2). With _noJump set, the second call
                // leaves the velocity unchanged.
                Assert.Equal(new Vector2(0f, 2f), body.velocity);
                monkey._noJump = true;
                monkey.addForce(new Vector2(0f, 100f));
                Assert.Equal(new Vector2(0f, 2f), body.velocity);

                // The scripted jump moves the monkey on an arc, ignores contacts and ends with OnJumpEnd.
                con._isTrigger = false;
                // The jump from (0, 10) to (2, 10) lasts 0.5, and the body turns kinematic for it.
                monkey.JumpStar(new Vector3(0f, 10f, 0f), new Vector3(2f, 10f, 0f), 0.5f);
                Assert.True(body.isKinematic);
                Engine.Frames(15);
                // Both ends are at height 10, so being above 10.1 after 15 frames shows the path
                // is an arc.
                Assert.True(go.transform.position.y > 10.1f);
                go.SendMessage("OnTriggerEnter2D", box);
                // The 31 frames in all run past the 0.5 duration at 60 frames a second. OnJumpEnd
                // fires once, jumpInit is cleared and the monkey is within 0.05 of the end point.
                Engine.Frames(16);
                Assert.Equal(1, Lua.GetFunction("Count").Invoke<string, int>("jump"));
                Assert.False(monkey.jumpInit);
                Assert.True((new Vector3(2f, 10f, 0f) - go.transform.position).magnitude < 0.05f);
                Assert.Equal("7@10,7@10", LuaKit.Call<string>("Hits"));
                // The jump leaves the camera where the dead fall left it.
                Assert.Equal(17f, cam.position.y);

                monkey.changeRopeTimes(0);
                Assert.False(monkey._ropeObj.activeSelf);
                monkey._ropeObj.SetActive(true);
                // changeLife(0), like changeRopeTimes(0) above, hides the rope object.
                monkey.changeLife(0);
                Assert.False(monkey._ropeObj.activeSelf);
            }
            finally
            {
                LuaKit.End();
                Engine.Reset();
            }
        }

        [Fact]
        public void Ropecontroller_FirstMonkeyTouchSetsTheRopeState()
        {
            Engine.Reset();
            // The wrap lets Lua read _ropeStatus and call init on the rope.
            LuaKit.Start(bind: L => GameWorld_GameController_RopecontrollerWrap.Register(L));
            try
            {
                LuaKit.Run("function Status(r) return r._ropeStatus end function Init(r) r:init() end");
                var rope = RopeKit.Rope("Rope");
                // The sub-controller sits on the sprite's Collision child and points back to its
                // rope.
                var sub = rope._ropeSpritObj.transform.Find("Collision").gameObject.AddComponent<RopeSubController>();
                sub._parentController = rope;
                // One frame lets the rope pick up its collision objects; collision1 is expected to
                // be this child.
                Engine.Frames(1);
                Assert.Same(sub.gameObject, rope.collision1);

                // This collider differs from the monkey's below only in its object name, and it
                // leaves the status at 0.
                sub.gameObject.SendMessage("OnTriggerEnter2D", new GameObject("Stone").AddComponent<CircleCollider2D>());
                Assert.Equal(0, rope._ropeStatus);
                var monkey = new GameObject("MonkeyObj").AddComponent<CircleCollider2D>();
                sub.gameObject.SendMessage("OnTriggerEnter2D", monkey);
                Assert.Equal(1, Lua.GetFunction("Status").Invoke<Ropecontroller, int>(rope));
                // The monkey's first touch swaps the active collision object from collision1 to
                // collision2.
                Assert.False(rope.collision1.activeSelf);
                Assert.True(rope.collision2.activeSelf);

                // Calling init through Lua puts the status and collision1 back.
                Lua.GetFunction("Init").Call(rope);
                Assert.Equal(0, rope._ropeStatus);
                Assert.True(rope.collision1.activeSelf);

                // Leaving the screen hides the rope object.
                rope.gameObject.SendMessage("OnBecameInvisible");
                Assert.False(rope.gameObject.activeSelf);
            }
            finally
            {
                LuaKit.End();
                Engine.Reset();
            }
        }
    }
}
