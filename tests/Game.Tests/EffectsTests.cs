/*
 * These tests cover the camera image-effect chain, AdvanceBillboard rotation, the Shaders cache
 * and LayerHelper. The test Effect records each callback in calls and each source and target
 * texture pair in images, so assertions check both call order and how textures chain. Setup boots
 * AppKit and adds the internal processor to a camera by reflection. It then registers high and low
 * (low twice), opens the processor and clears the recordings. Each test calls AppKit.End in
 * finally.
 */
using System;
using System.Collections.Generic;
using CoreFoundation;
using CoreFoundation.Helpers;
using CoreFoundation.Managers;
using ExtraFoundation.Components;
using LauncherManager;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EffectsTests
    {
        /// <summary>
        /// These lists are static and shared by every Effect and every test, and Setup clears them.
        /// </summary>
        static readonly List<string> calls = new List<string>();
        static readonly List<RenderTexture[]> images = new List<RenderTexture[]>();

        class Effect : ImageEffect
        {
            /// <summary>
            /// Valid feeds IsValid, so a test can make an effect invalid while it stays enabled.
            /// </summary>
            public bool Valid = true;
            public Effect(string name, int priority) { Name = name; Priority = priority; }
            protected override void OnInitialize() { calls.Add(Name + ".init"); }
            protected override void OnShutdown() { calls.Add(Name + ".shutdown"); }
            protected override bool IsValid() { return Valid; }
            protected override void OnUpdating() { calls.Add(Name + ".update"); }
            protected override void OnPreCull() { calls.Add(Name + ".cull"); }
            protected override void OnPreRender() { calls.Add(Name + ".pre"); }
            protected override void OnPostRender() { calls.Add(Name + ".post"); }
            protected override void OnRenderImage(RenderTexture src, RenderTexture dst)
            {
                calls.Add(Name + ".image");
                images.Add(new[] { src, dst });
            }
        }

        // ImageEffectProcessor is internal: reached by reflection, as the engine reaches components.
        static readonly Type Processor = typeof(ImageEffect).Assembly.GetType("CoreFoundation.Managers.ImageEffectProcessor");
        /// <summary>
        /// Invokes a processor method by name on the component, passing the given arguments.
        /// </summary>
        static object Call(Component p, string method, params object[] args) { return Processor.GetMethod(method).Invoke(p, args); }

        static Component Setup(out Camera cam, out Effect low, out Effect high)
        {
            AppKit.Boot();
            cam = new GameObject("Camera").AddComponent<Camera>();
            var p = cam.gameObject.AddComponent(Processor);
            high = new Effect("high", 3);
            low = new Effect("low", 1);
            Call(p, "AddImageEffect", high);
            Call(p, "AddImageEffect", low);
            // Low is added a second time, yet it is initialized only once, so a duplicate add has
            // no effect.
            Call(p, "AddImageEffect", low);
            Processor.GetProperty("Open").SetValue(p, true);
            calls.Clear();
            images.Clear();
            return p;
        }

        [Fact]
        public void Effects_ChainRunsOnCameraRender()
        {
            try
            {
                Camera cam; Effect low, high;
                Setup(out cam, out low, out high);
                // One frame: Start initializes, Update sorts by priority, the camera renders through the chain.
                Engine.Frames(1);
                Assert.Equal(new[] { "high.init", "low.init", "low.cull", "high.cull", "low.pre", "high.pre",
                    "high.post", "low.post", "low.image", "high.image" }, calls);
                // A temporary sits between the steps, the last writes the camera target.
                Assert.NotNull(images[0][0]);
                Assert.NotNull(images[0][1]);
                Assert.Same(images[0][1], images[1][0]);
                Assert.Null(images[1][1]);
            }
            finally { AppKit.End(); }
        }

        [Fact]
        public void Effects_ProcessorRules()
        {
            try
            {
                Camera cam; Effect low, high;
                var p = Setup(out cam, out low, out high);
                Engine.Frames(1);
                Assert.Same(high, Call(p, "GetImageEffect", "high"));
                Assert.Null(Call(p, "GetImageEffect", "none"));
                calls.Clear();
                // OnLateUpdate calls each effect's update in priority order.
                Call(p, "OnLateUpdate");
                Assert.Equal(new[] { "low.update", "high.update" }, calls);

                // A disabled effect is skipped; a single valid one writes straight to the target.
                high.IsEnabled = false;
                calls.Clear();
                images.Clear();
                cam.Render();
                Assert.Equal(new[] { "low.cull", "low.pre", "low.post", "low.image" }, calls);
                Assert.Null(images[0][1]);

                // No valid effect: the late update turns the processor off, so the camera skips it.
                low.Valid = false;
                // With no valid effect left, the late update disables the component, so a render
                // calls nothing.
                Call(p, "OnLateUpdate");
                Assert.False(((Behaviour)p).enabled);
                calls.Clear();
                cam.Render();
                Assert.Empty(calls);

                // Closed: the late update does nothing.
                Processor.GetProperty("Open").SetValue(p, false);
                low.Valid = true;
                Call(p, "OnLateUpdate");
                Assert.False(((Behaviour)p).enabled);

                // Removal returns true once. It returns false for an effect already removed and
                // for null.
                Assert.True((bool)Call(p, "RemoveImageEffect", high));
                Assert.False((bool)Call(p, "RemoveImageEffect", high));
                Assert.False((bool)Call(p, "RemoveImageEffect", new object[] { null }));
                UnityEngine.Object.Destroy(p);
                Engine.Frames(1);
                // After high is removed and the processor destroyed, one frame later both effects
                // have shut down, high first.
                Assert.Equal(new[] { "high.shutdown", "low.shutdown" }, calls);
            }
            finally { AppKit.End(); }
        }

        [Fact]
        public void Effects_BillboardsShadersAndLayers()
        {
            try
            {
                AppKit.Boot();
                var cam = new GameObject("Camera").AddComponent<Camera>();
                cam.transform.position = new Vector3(3f, 4f, -10f);
                cam.transform.rotation = Quaternion.Euler(30f, 45f, 0f);
                var go = new GameObject("Board");
                go.AddComponent<SpriteRenderer>();
                var board = go.AddComponent<AdvanceBillboard>();
                var spin = new ScalableFloat { Value = 0f };
                Kit.Set(board, "angularVelocity", spin);
                // The board faces the camera when its rotation equals a look rotation along the
                // camera's forward and up.
                Func<bool> facing = () => go.transform.rotation == Quaternion.LookRotation(cam.transform.forward, cam.transform.up);

                // Calling UpdateRotation outside a render leaves the rotation at identity. A
                // camera render turns the board.
                board.UpdateRotation();
                Assert.Equal(Quaternion.identity, go.transform.rotation);
                cam.Render();
                Assert.True(facing());

                // Spin: 90 degrees a second over 6 frames of 1/60 s.
                spin.Value = 90f;
                cam.Render();
                var r1 = go.transform.rotation;
                Engine.Frames(6);
                cam.Render();
                // 90 degrees a second over 6 frames of 1/60 s is 9 degrees. The angle between two
                // rotations is 2·acos(|dot|).
                Assert.InRange(2f * Mathf.Acos(Mathf.Abs(Quaternion.Dot(r1, go.transform.rotation))) * Mathf.Rad2Deg, 8.9f, 9.1f);
                spin.Value = 0f;

                // With NZ, the board's forward points opposite the camera's forward.
                Kit.Set(board, "forwardType", AdvanceBillboard.ForwardAxis.NZ);
                cam.Render();
                Assert.True((go.transform.forward + cam.transform.forward).magnitude < 1e-3f);
                Kit.Set(board, "forwardType", AdvanceBillboard.ForwardAxis.Z);

                // A vertical billboard keeps world up and turns only about it, so its forward
                // stays horizontal.
                Kit.Set(board, "billboardOption", AdvanceBillboard.BillboardType.VerticalBillboard);
                cam.Render();
                Assert.True((go.transform.up - Vector3.up).magnitude < 1e-3f);
                Assert.True(Mathf.Abs(go.transform.forward.y) < 0.001f);

                // A horizontal billboard points its forward at world up.
                Kit.Set(board, "billboardOption", AdvanceBillboard.BillboardType.HorizontalBillboard);
                cam.Render();
                Assert.True((go.transform.forward - Vector3.up).magnitude < 1e-3f);

                // Not drawn (renderer off): not turned.
                go.transform.rotation = Quaternion.identity;
                go.GetComponent<SpriteRenderer>().enabled = false;
                cam.Render();
                Assert.Equal(Quaternion.identity, go.transform.rotation);

                // Shaders: found once, then served from the cache; a name first cached wins.
                Shaders.CleanCache();
                var standard = Shaders.Find("Standard");
                Assert.NotNull(standard);
                Assert.Same(standard, Shaders.Find("Standard"));
                Assert.Null(Shaders.Find("No/Such"));
                // Loading, unloading and loading again yields two Shader objects with the same
                // name. Caching a, then b, then b again keeps a, the first one cached.
                var a = Resources.Load<Shader>("Texts/hello");
                Resources.UnloadAsset(a);
                var b = Resources.Load<Shader>("Texts/hello");
                Shaders.Cache(new[] { a, b });
                Shaders.Cache(new List<Shader> { b });
                Assert.Same(a, Shaders.Find("hello"));
                Shaders.CleanCache();

                // Layer masks: one bit per named layer.
                Assert.Equal(1 << 5, LayerHelper.UI);
            }
            finally { AppKit.End(); }
        }
    }
}
