using UnityEngine;
using System.Collections.Generic;

using CoreFoundation.Inputs;
using GameWorld.Scene;

namespace GameWorld.IOManager
{
    /// <summary>
    /// Joins InputManager's gesture events to GameScene.OnTouch: each event calls the Lua function
    /// named after it (Down calls OnTouchDown, and so on) with the world and screen positions.
    /// </summary>
    public static class InputHandler
    {
        public static void Initialize()
        {
            InputManager.Down += OnDown;
            InputManager.Up += OnUp;
            InputManager.Click += OnClick;
            InputManager.MultiClick += OnMultiClick;
            InputManager.DoubleClick += OnDoubleClick;
            InputManager.Holding += OnHolding;
            InputManager.Sliding += OnSliding;
        }

        public static void Shutdown()
        {
            InputManager.Down -= OnDown;
            InputManager.Up -= OnUp;
            InputManager.Click -= OnClick;
            InputManager.MultiClick -= OnMultiClick;
            InputManager.DoubleClick -= OnDoubleClick;
            InputManager.Holding -= OnHolding;
            InputManager.Sliding -= OnSliding;
        }

        private static void OnDown(List<InputData> datas) { Touch("OnTouchDown", datas); }
        private static void OnUp(List<InputData> datas) { Touch("OnTouchUp", datas); }
        private static void OnClick(List<InputData> datas) { Touch("OnTouchClick", datas); }
        private static void OnMultiClick(List<InputData> datas) { Touch("OnTouchMultiClick", datas); }
        private static void OnDoubleClick(List<InputData> datas) { Touch("OnTouchDoubleClick", datas); }
        private static void OnHolding(List<InputData> datas) { Touch("OnTouchHolding", datas); }
        private static void OnSliding(List<InputData> datas) { Touch("OnTouchSliding", datas); }

        /// <summary>
        /// One call per event of the frame: the current screen position and its world position
        /// through the main camera.
        /// </summary>
        private static void Touch(string callName, List<InputData> datas)
        {
            for (int i = 0; i < datas.Count; ++i)
            {
                Vector3 screenPos = datas[i].Current;
                Vector3 pos = Camera.main.ScreenToWorldPoint(screenPos);
                GameScene.OnTouch(callName, pos, screenPos);
            }
        }
    }
}
