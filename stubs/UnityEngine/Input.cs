// Stand-in for the engine's Input, Touch and TouchPhase (UnityEngine): state set by the host or tests; Down/Up flags last one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Vector3 s_MousePosition;
        static readonly bool[] s_Held = new bool[3], s_Down = new bool[3], s_Up = new bool[3];
        static readonly List<Touch> s_Touches = new List<Touch>();

        public static Vector3 mousePosition { get { return s_MousePosition; } }
        public static bool GetMouseButton(int button) { return button >= 0 && button < 3 && s_Held[button]; }
        public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && s_Down[button]; }
        public static bool GetMouseButtonUp(int button) { return button >= 0 && button < 3 && s_Up[button]; }

        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }

        // ---- host and test side ----
        public static void SetMousePosition(Vector3 position) { s_MousePosition = position; }
        public static void SetMouseButton(int button, bool down)
        {
            if (s_Held[button] == down) return;
            s_Held[button] = down;
            if (down) s_Down[button] = true; else s_Up[button] = true;
        }
        public static void SetMouse(Vector3 position, bool down) { SetMousePosition(position); SetMouseButton(0, down); }

        // Replaces the touches of this frame; after the frame Began/Moved turn Stationary and Ended/Canceled go away.
        public static void SetTouches(params Touch[] touches)
        {
            s_Touches.Clear();
            if (touches != null) s_Touches.AddRange(touches);
        }

        // Called by the frame loop at the end of each frame.
        public static void EndFrame()
        {
            for (int i = 0; i < 3; i++) { s_Down[i] = false; s_Up[i] = false; }
            for (int i = s_Touches.Count - 1; i >= 0; i--)
            {
                Touch t = s_Touches[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { s_Touches.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                s_Touches[i] = t;
            }
        }

        public static void Reset()
        {
            s_MousePosition = Vector3.zero;
            for (int i = 0; i < 3; i++) { s_Held[i] = false; s_Down[i] = false; s_Up[i] = false; }
            s_Touches.Clear();
        }
    }
}
