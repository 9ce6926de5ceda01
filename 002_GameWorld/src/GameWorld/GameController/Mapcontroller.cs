/*
 * Holds inspector-assigned references to the map's scrolling pieces, backgrounds, border,
 * decorations and a breakable tree, for other code to read and arrange.
 */
using UnityEngine;

namespace GameWorld.GameController
{
    /// <summary>
    /// 地图的各层对象，由脚本读取和摆放
    /// </summary>
    [AddComponentMenu("Mapcontroller")]
    public class Mapcontroller : MonoBehaviour
    {
        public GameObject[] _rollmapList;    // 滚动的地图块
        public GameObject[] _bgList;         // 背景
        public GameObject _borderList;       // 边框
        public GameObject[] _decList;        // 装饰
        public GameObject[] _decExtraList;   // 额外的装饰
        public GameObject _breakTree;
    }
}
