// Stand-in for the engine's immediate-mode GUI (UnityEngine): GUI, GUIStyle, GUIContent and Font; nothing is drawn,
// the texts of this frame's GUI calls are kept in GUI.drawnTexts for the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Bold = 1 }

    public class GUIContent
    {
        public static GUIContent none { get { return new GUIContent(""); } }
        public string text { get; set; }
        public GUIContent(string text) { this.text = text; }
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public static class GUI
    {
        public static readonly List<string> drawnTexts = new List<string>();
        public static Color color { get; set; } = Color.white;

        public static void Label(Rect position, string text, GUIStyle style) { if (!string.IsNullOrEmpty(text)) drawnTexts.Add(text); }
        public static void Box(Rect position, GUIContent content) { if (content != null && !string.IsNullOrEmpty(content.text)) drawnTexts.Add(content.text); }
    }

    public sealed class Font : Object
    {
        public delegate void FontTextureRebuildCallback();
    }
}
