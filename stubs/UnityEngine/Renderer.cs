// Stand-in for the engine's renderers and sorting layers (UnityEngine): they hold their values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct SortingLayer
    {
        static readonly List<string> s_Names = new List<string> { "Default" };

        // Layer ids follow the order names are first used; the project's own list lives in settings that are not shipped.
        public static int NameToID(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            int i = s_Names.IndexOf(name);
            if (i < 0) { s_Names.Add(name); i = s_Names.Count - 1; }
            return i;
        }
        public static string IDToName(int id) { return id >= 0 && id < s_Names.Count ? s_Names[id] : null; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class LineRenderer : Renderer { }
    public class MeshRenderer : Renderer { }
}
