using UnityEngine;

namespace CoreFoundation.Helpers
{
    /// <summary>
    /// Layer masks, a single bit each except Everything, resolved once, when the class first
    /// initialises. NameToLayer returns -1 for an undefined name, which shifts into a mask other
    /// than the intended single bit.
    /// </summary>
    public static class LayerHelper
    {
        public static int Everything = ~0;
        public static int Default = 1 << LayerMask.NameToLayer("Default");
        public static int Npc = 1 << LayerMask.NameToLayer("Npc");
        public static int Monster = 1 << LayerMask.NameToLayer("Monster");
        public static int Player = 1 << LayerMask.NameToLayer("Player");
        public static int Terrain = 1 << LayerMask.NameToLayer("Terrain");
        public static int Item = 1 << LayerMask.NameToLayer("Item");
        public static int UI = 1 << LayerMask.NameToLayer("UI");
        public static int Building = 1 << LayerMask.NameToLayer("Building");
        public static int Tile = 1 << LayerMask.NameToLayer("Tile");
        public static int Effect = 1 << LayerMask.NameToLayer("Effect");
        public static int Virtual = 1 << LayerMask.NameToLayer("Virtual");
        public static int Distort = 1 << LayerMask.NameToLayer("Distort");
    }
}
