/*
 * Turns touch input, or the mouse when no touches are present, into per-frame gesture events:
 * down, up, click, double click, multi click, holding and sliding. Each Update clears the
 * per-frame lists and passes each pointer through ProcessInputTouch. That method keeps a StateInfo
 * per id in stateInfoMap and decides gestures from timing thresholds, a short queue of recent
 * positions and an optional pick callback. ProcessMultiClick then carries the latest click per id
 * over from earlier frames. Finally, each non-empty list is handed to its event subscribers. The
 * thresholds are static properties whose defaults are set by the static constructor.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LauncherManager.LLog;

namespace CoreFoundation.Inputs
{
	public static class InputManager
	{
        /// <summary>
        /// 下压事件
        /// </summary>
        public static event Action<List<InputData>> Down;
        /// <summary>
        /// 弹起事件
        /// </summary>
        public static event Action<List<InputData>> Up;
        /// <summary>
        /// 点击事件
        /// </summary>
        public static event Action<List<InputData>> Click;
        /// <summary>
        /// 连续点击事件
        /// </summary>
        public static event Action<List<InputData>> MultiClick;
        /// <summary>
        /// 双击事件
        /// </summary>
        public static event Action<List<InputData>> DoubleClick;
        /// <summary>
        /// 长按事件
        /// </summary>
        public static event Action<List<InputData>> Holding;
        /// <summary>
        /// 滑动事件
        /// </summary>
        public static event Action<List<InputData>> Sliding;

        /// <summary>
        /// 点击间隔时间
        /// </summary>
        public static float ClickInterval { get; set; }
        /// <summary>
        /// 连续点击最大间隔
        /// </summary>
        public static float MultiClickInterval { get; set; }
        /// <summary>
        /// 双击间隔时间
        /// </summary>
        public static float DoubleClickInterval { get; set; }
        /// <summary>
        /// 滑动最小时间
        /// </summary>
        public static float SlidingMinTime { get; set; }
        /// <summary>
        /// 滑动最小屏幕像素
        /// </summary>
        public static int SlidingMinPixel { get; set; }
        /// <summary>
        /// 长按最小时间（单位：s）
        /// </summary>
        public static float HoldingMinTime { get; set; }
        /// <summary>
        /// 按住时获移动直接转滑动
        /// </summary>
        public static bool HoldingTosliding { get; set; }
        /// <summary>
        /// 是否启用输入
        /// </summary>
        public static bool EnableInput { get; set; }
        /// <summary>
        /// 是否输出调试信息
        /// </summary>
        public static bool DebugMessage { get; set; }
        /// <summary>
        /// 有效屏幕范围
        /// </summary>
        public static Rect ValidRect { get; set; }

        /// <summary>
        /// These lists are reused every Update and passed by reference to the handlers, so their
        /// contents are valid only until the next Update clears them.
        /// </summary>
        private static List<InputData> upEvents = new List<InputData>();
		private static List<InputData> downEvents = new List<InputData>();
        private static List<InputData> clickEvents = new List<InputData>();
        private static List<InputData> doubleClickEvents = new List<InputData>();
        private static List<InputData> holdingEvents = new List<InputData>();
        private static List<InputData> slidingEvents = new List<InputData>();
        /// <summary>
        /// Unlike the other lists, this one is never cleared by Update; entries stay until they are
        /// older than MultiClickInterval.
        /// </summary>
        private static List<InputData> multiClickEvents = new List<InputData>();
        /// <summary>
        /// States are created on demand and never removed; touch fingerIds and mouse button ids 0
        /// to 2 share this map.
        /// </summary>
        private static Dictionary<int, StateInfo> stateInfoMap = new Dictionary<int, StateInfo>();
        private static Func<Camera, bool> validPositionCallback = null;
        private static Func<Vector3, GameObject> pickSelectorCallback = null;
        
        /// <summary>
        /// One Moved or Stationary sample; holdingQueue keeps only the samples from roughly the
        /// last SlidingMinTime seconds.
        /// </summary>
        protected struct HoldInfo
        {
            public float time;
            public Vector3 pos;

            public HoldInfo(float time, Vector3 pos)
            {
                this.time = time;
                this.pos = pos;
            }
        }

        /// <summary>
        /// Per-pointer state that lasts across frames and across presses; the field initializers
        /// stamp the creation time into downTime, clickTime and slidingTime.
        /// </summary>
        protected class StateInfo
        {
            /// <summary>
            /// 按下时间（开始长按时间）
            /// </summary>
            public float downTime = Time.realtimeSinceStartup;
            /// <summary>
            /// 按下位置
            /// </summary>
            public Vector3 downPos = Vector3.zero;
            /// <summary>
            /// 上一次按下位置
            /// </summary>
            public Vector3 lastDownPos = Vector3.zero;
            /// <summary>
            /// 上一次点击时间
            /// </summary>
            public float clickTime = Time.realtimeSinceStartup;
            /// <summary>
            /// 开始滑动时间
            /// </summary>
            public float slidingTime = Time.realtimeSinceStartup;
            /// <summary>
            /// 长按状态
            /// </summary>
            public bool holdingState = false;
            /// <summary>
            /// 滑动状态
            /// </summary>
            public bool slidingState = false;
            /// <summary>
            /// 拾取对象
            /// </summary>
            public GameObject pickObject = null;
            /// <summary>
            /// 上一次拾取对象
            /// </summary>
            public GameObject lastPickObject = null;
            /// <summary>
            /// 长按信息队列
            /// </summary>
            public Queue<HoldInfo> holdingQueue = new Queue<HoldInfo>();
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public static void Destory()
        {
            // Only the subscribers are dropped; the thresholds, stateInfoMap and pick callback
            // stay as they were.
            Down = null;
            Up = null;
            Click = null;
            MultiClick = null;
            DoubleClick = null;
            Holding = null;
            Sliding = null;
        }

        static InputManager()
        {
            ClickInterval = 0.3f;
            MultiClickInterval = 0.3f;
            DoubleClickInterval = 0.35f;
            SlidingMinTime = 0.1f;
            SlidingMinPixel = 100;
            HoldingMinTime = 0.1f;
            HoldingTosliding = true;
            EnableInput = true;
            DebugMessage = false;
            pickSelectorCallback = null;
            validPositionCallback = null;
            // ValidRect is in normalized screen units, compared by ValidScreenPos against the
            // position divided by the screen size.
            ValidRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
        }

        /// <summary>
        /// 设置屏幕有效性判断回调
        /// </summary>
        /// <param name="validPosition"></param>
        public static void SetValidPosition(Func<Camera, bool> validPosition)
        {
            validPositionCallback = validPosition;
        }

        /// <summary>
        /// 设置拾取回调
        /// </summary>
        /// <param name="pickSelector"></param>
        public static void SetPickSelector(Func<Vector3, GameObject> pickSelector)
        {
            pickSelectorCallback = pickSelector;
        }

        internal static void Update()
		{
			if (!EnableInput)
				return;

            downEvents.Clear();
            upEvents.Clear();
            clickEvents.Clear();
            doubleClickEvents.Clear();
            holdingEvents.Clear();
            slidingEvents.Clear();

            // Touches take precedence: the mouse is emulated only in frames with no active touch.
            if (Input.touchCount > 0)
            {
                // 触屏幕
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    var touch = Input.GetTouch(i);
                    ProcessInputTouch(touch.fingerId, touch.phase, touch.position);
                }
            }
            else
            {
                // 鼠标对应的触屏状态（单击、双击、滑动）
                ProcessInputTouch(0, GetMouseTouchState(0), Input.mousePosition);
                // All three mouse buttons share the one cursor position, but each keeps its own
                // StateInfo.
                ProcessInputTouch(1, GetMouseTouchState(1), Input.mousePosition);
                ProcessInputTouch(2, GetMouseTouchState(2), Input.mousePosition);
            }

            {
                // 内部连续点击状态
                ProcessMultiClick();
            }

            // 回调上下文状态
            {
                // The handlers run in this fixed order, after every pointer has been processed for
                // the frame.
                if (downEvents.Count > 0 && Down != null)
                {
                    Down(downEvents);
                }
                if (upEvents.Count > 0 && Up != null)
                {
                    Up(upEvents);
                }
                if (clickEvents.Count > 0 && Click != null)
                {
                    Click(clickEvents);
                }
                // MultiClick is raised on every Update while any entry remains within
                // MultiClickInterval, not only in the frame of the click.
                if (multiClickEvents.Count > 0 && MultiClick != null)
                {
                    MultiClick(multiClickEvents);
                }
                if (doubleClickEvents.Count > 0 && DoubleClick != null)
                {
                    DoubleClick(doubleClickEvents);
                }
                if (holdingEvents.Count > 0 && Holding != null)
                {
                    Holding(holdingEvents);
                }
                if (slidingEvents.Count > 0 && Sliding != null)
                {
                    Sliding(slidingEvents);
                }
            }

            {
                // This return ends Update; the logs run after dispatch, so they show the lists as
                // they are after the handlers have run.
                if (!DebugMessage) return;

                // 用户按下操作触发
                if (downEvents.Count > 0)
                {
                    for (int i = 0; i < downEvents.Count; ++i)
                    {
                        var ed = downEvents[i];
                        Log.Warning("Down: Id=" + ed.Id + " Pos=" + ed.Current);
                    }
                }
                // 用户弹起操作触发
                if (upEvents.Count > 0)
                {
                    for (int i = 0; i < upEvents.Count; ++i)
                    {
                        var eu = upEvents[i];
                        Debug.LogWarning("Up: Id=" + eu.Id + " Pos=" + eu.Current);
                    }
                }
                // 用户点击操作触发
                if (clickEvents.Count > 0)
                {
                    for (int i = 0; i < clickEvents.Count; ++i)
                    {
                        var ec = clickEvents[i];
                        Log.Warning("Click: Id=" + ec.Id + " Pos=" + ec.Current);
                    }
                }
                // 用户连续点击操作触发
                if (multiClickEvents.Count > 0)
                {
                    for (int i = 0; i < multiClickEvents.Count; ++i)
                    {
                        var emc = multiClickEvents[i];
                        Log.Warning("MultiClick: Id=" + emc.Id + " Pos=" + emc.Current);
                    }
                }
                // 用户双击操作触发
                if (doubleClickEvents.Count > 0)
                {
                    for (int i = 0; i < doubleClickEvents.Count; ++i)
                    {
                        var edc = doubleClickEvents[i];
                        Log.Warning("DClick: Id=" + edc.Id + " Pos=" + edc.Current);
                    }
                }
                // 用户长按操作触发
                if (holdingEvents.Count > 0)
                {
                    for (int i = 0; i < holdingEvents.Count; ++i)
                    {
                        var eh = holdingEvents[i];
                        Log.Warning("Holding: Id=" + eh.Id + " Pos=" + eh.Current);
                    }
                }
                // 用户滑动操作触发
                if (slidingEvents.Count > 0)
                {
                    for (int i = 0; i < slidingEvents.Count; ++i)
                    {
                        var es = slidingEvents[i];
                        Log.Warning("Sliding: Id=" + es.Id + " Begin=" + es.Start + " End=" + es.Current);
                    }
                }
            }
        }

        private static StateInfo GetStateInfo(int buttonId)
        {
            StateInfo info = null;
            // Creates the state the first time an id is seen, so this never returns null.
            if (!stateInfoMap.TryGetValue(buttonId, out info))
            {
                info = new StateInfo();
                stateInfoMap.Add(buttonId, info);
            }
            return info;
        }

        private static void ProcessInputTouch(int buttonId, TouchPhase touchState, Vector3 position)
        {
            var stateInfo = GetStateInfo(buttonId);
            if (stateInfo == null)
                return;

            // 状态流程：Began > Moved > Ended
            //     Began     用户开始按下           OnInputDown  
            //     Moved     用户拖拽一定时间和像素 OnInputSliding
            //               用户拖拽小幅度或时间   OnInputHolding
            //     Ended     用户弹起               OnInputClick  

            // ==============================================================================
            // 弹起
            if (touchState == TouchPhase.Ended)
            {
                // 弹起事件
                upEvents.Add(new InputData(buttonId, position));

                // Up is reported even outside ValidRect, because the Ended branch skips
                // ValidScreenPos; clicks need the release to land on the object picked at press.
                if (PickObject(stateInfo, position))
                {
                    // A double click is tested first and replaces the click, so the second tap
                    // adds no Click entry and does not refresh multiClickEvents. Example: release
                    // at 10.0 sets clickTime; press at 10.2 and release at 10.3 gives a 0.1 s
                    // press (≤ 0.3) and 0.3 s since clickTime (≤ 0.35).
                    if (stateInfo.pickObject == stateInfo.lastPickObject && IsTouchDoubleClick(stateInfo))
                    {
                        // 双击
                        stateInfo.clickTime = Time.realtimeSinceStartup;
                        doubleClickEvents.Add(new InputData(buttonId, position, stateInfo.downPos));
                    }
                    else if (IsTouchClick(stateInfo))
                    {
                        // 点击
                        stateInfo.clickTime = Time.realtimeSinceStartup;
                        clickEvents.Add(new InputData(buttonId, position, stateInfo.downPos));
                    }
                }

                // Both flags reset on release; downPos is kept so the next press can move it into
                // lastDownPos.
                stateInfo.holdingState = false;
                stateInfo.slidingState = false;
            }
            else
            {
                // 处理落下和移动时
                if (!ValidScreenPos(position))
                    return;

                // Moved and Stationary samples are ignored while the position is outside
                // ValidRect, which can keep holding or sliding from starting.
                if (touchState == TouchPhase.Began)
                {
                    // 按下
                    stateInfo.holdingQueue.Clear();
                    stateInfo.downTime = Time.realtimeSinceStartup;
                    // The previous values are shifted into last* before being overwritten, which
                    // is what the double-click object check compares against.
                    stateInfo.lastDownPos = stateInfo.downPos;
                    stateInfo.downPos = position;
                    stateInfo.lastPickObject = stateInfo.pickObject;
                    stateInfo.pickObject = pickSelectorCallback == null ? null : pickSelectorCallback(position);
                
                    downEvents.Add(new InputData(buttonId, position));
                }
                else if (touchState == TouchPhase.Moved || touchState == TouchPhase.Stationary)
                {
                    // 保存长按队列
                    stateInfo.holdingQueue.Enqueue(new HoldInfo(Time.realtimeSinceStartup, position));
                    {
                        // The newest entry was just added, so with a positive SlidingMinTime the
                        // loop stops before the queue empties and Peek does not throw.
                        var info = stateInfo.holdingQueue.Peek();
                        while (Time.realtimeSinceStartup - info.time > SlidingMinTime)
                        {
                            stateInfo.holdingQueue.Dequeue();
                            info = stateInfo.holdingQueue.Peek();
                        }
                    }

                    // Continuing events, flagged true, are added before the start checks, so the
                    // frame where a gesture starts carries only its start event, flagged false.
                    if (stateInfo.slidingState)
                    {
                        // 滑动中
                        slidingEvents.Add(new InputData(buttonId, position, stateInfo.downPos, true));
                    }
                    else if (stateInfo.holdingState)
                    {
                        // 长按中
                        holdingEvents.Add(new InputData(buttonId, position, stateInfo.downPos, true));
                    }

                    // Starting a gesture needs the pointer still over the object picked at press;
                    // an ongoing gesture keeps reporting without that check.
                    if (PickObject(stateInfo, position))
                    {
                        // 移动触发
                        if (IsTouchSliding(stateInfo, position))
                        {
                            // 滑动开始
                            stateInfo.slidingState = true;
                            slidingEvents.Add(new InputData(buttonId, position, stateInfo.downPos, false));
                        }
                        else if (IsTouchHolding(stateInfo))
                        {
                            // 长按
                            stateInfo.holdingState = true;
                            holdingEvents.Add(new InputData(buttonId, position, stateInfo.downPos, false));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expired entries are dropped first, then this frame's clicks are merged in, so a fresh
        /// click is never expired in the frame it arrives.
        /// </summary>
        private static void ProcessMultiClick()
        {
            // 清理超时事件
            for (int i = 0; i < multiClickEvents.Count; ++i)
            {
                var ec = multiClickEvents[i];
                if (Time.realtimeSinceStartup - ec.Time > MultiClickInterval)
                {
                    multiClickEvents.RemoveAt(i);
                    // Stepping the index back after RemoveAt keeps the next element from being
                    // skipped.
                    --i;
                }
            }

            // 保存下次待检查的数据
            for (int i = 0; i < clickEvents.Count; ++i)
            {
                var ec = clickEvents[i];

                // 设置或插入
                bool isSet = false;
                // Each id keeps at most one entry, and the newest click replaces it.
                for (int j = 0; j < multiClickEvents.Count; ++j)
                {
                    if (multiClickEvents[j].Id == ec.Id)
                    {
                        isSet = true;
                        multiClickEvents[j] = ec;
                        break;
                    }
                }
                if (!isSet)
                {
                    multiClickEvents.Add(ec);
                }
            }
        }

        private static bool PickObject(StateInfo stateInfo, Vector3 mousePosition)
        {
            // The callback runs again here and its result is compared with the object picked at
            // press. Without a callback this always passes; if the callback returns null both
            // times, it also passes.
            if (pickSelectorCallback != null &&
                stateInfo.pickObject != pickSelectorCallback(mousePosition))
                return false;

            return true;
        }

        private static bool IsTouchClick(StateInfo stateInfo)
        {
            // A press with sliding does not count as a click, but a hold does not block one.
            // Example: a 0.2 s press that started holding at 0.1 s still clicks under the 0.3 s
            // ClickInterval.
            if (stateInfo.slidingState)
                return false;

            float usedTime = Time.realtimeSinceStartup - stateInfo.downTime;
            return usedTime <= ClickInterval;
        }

        private static bool IsTouchDoubleClick(StateInfo stateInfo)
        {
            // 双击需要点击成功
            if (!IsTouchClick(stateInfo))
                return false;

            // clickTime is updated only when a click or double click is accepted, so the interval
            // is measured from the last accepted tap.
            float usedTime = Time.realtimeSinceStartup - stateInfo.clickTime;
            return usedTime <= DoubleClickInterval;
        }
        
        private static bool IsTouchHolding(StateInfo stateInfo)
        {
            // Holding starts once per press, and never once sliding has begun.
            if (stateInfo.holdingState || stateInfo.slidingState)
                return false;

            float usedTime = Time.realtimeSinceStartup - stateInfo.downTime;
            if (usedTime >= HoldingMinTime)
            {
                return true;
            }
            return false;
        }

        private static bool IsTouchSliding(StateInfo stateInfo, Vector3 currPos)
        {
            if (stateInfo.slidingState)
                return false;

            // The distance is measured from the oldest queued sample, not from downPos. Example:
            // with the default 100 px, a move of 120 px within about 0.1 s gives 14400 ≥ 10000, so
            // sliding starts.
            return (currPos - stateInfo.holdingQueue.Peek().pos).sqrMagnitude >= SlidingMinPixel * SlidingMinPixel;
        }

        // 模拟为触屏状态
        private static TouchPhase GetMouseTouchState(int buttonId)
        {
            TouchPhase touchState = TouchPhase.Canceled;
            // Up is checked before Down, so a press and release in the same frame reports Ended
            // only and no Down event.
            if (Input.GetMouseButtonUp(buttonId))
            {
                touchState = TouchPhase.Ended;
            }
            else if (Input.GetMouseButtonDown(buttonId))
            {
                touchState = TouchPhase.Began;
            }
            else if (Input.GetMouseButton(buttonId))
            {
                // A held button reports Moved every frame even when the cursor is still, which
                // feeds the hold queue like a touch does. With no button activity, Canceled
                // matches no branch in ProcessInputTouch, so nothing happens.
                touchState = TouchPhase.Moved;
            }
            return touchState;
        }

        private static bool ValidScreenPos(Vector3 pos)
        {
            Vector3 rp = Vector3.zero;
            // Clamping maps off-screen points to the edge. Example: x = 960 on a 1920-wide screen
            // gives 0.5. A point clamped to 1 on either axis falls outside the default rect,
            // because Rect.Contains excludes xMax and yMax.
            rp.x = Mathf.Clamp01(pos.x / Screen.width);
            rp.y = Mathf.Clamp01(pos.y / Screen.height);
            return ValidRect.Contains(rp);
        }
    }
}
