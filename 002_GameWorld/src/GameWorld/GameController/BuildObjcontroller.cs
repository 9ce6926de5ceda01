/*
 * Holds the data and components of a scene object such as a building or obstacle, which scripts
 * read and change. Awake caches the GameObject's instance id and its sprite renderer, and the two
 * sprite helpers swap the image shown.
 */
using UnityEngine;

namespace GameWorld.GameController
{
    /// <summary>
    /// 场景里的建筑/障碍物。_isTrigger 为 false 时，猴子碰到它会通知脚本 OnCollisionTrigger
    /// </summary>
    [AddComponentMenu("BuildObjcontroller")]
    public class BuildObjcontroller : MonoBehaviour
    {
        public int _bType;                       // 类型
        public bool _isTrigger = false;
        public SpriteRenderer _sprite_renderer;
        public GameObject _con;
        public int instanceID;
        public int cd;
        public int _blood;                       // 血量
        public GameObject[] _fireList;
        public UnityEngine.UI.Text txt;

        void Awake()
        {
            // Set in Awake, so the id is ready before any Start runs; Unity instance ids tell live
            // objects apart within a session.
            instanceID = this.gameObject.GetInstanceID();
            if (_sprite_renderer == null) _sprite_renderer = this.GetComponent<SpriteRenderer>();
        }

        public void enableBoxCollider(bool enable)
        {
            BoxCollider2D box = this.GetComponent<BoxCollider2D>();
            if (box != null) box.enabled = enable;
        }

        /// <summary>
        /// 用整张图做成精灵（中心为轴心）
        /// </summary>
        public void set_sprite(Texture2D tex)
        {
            // The rectangle spans the whole texture. A null texture throws when its width is read.
            set_sprite1(Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)));
        }

        public void set_sprite1(Sprite sprite)
        {
            if (_sprite_renderer != null) _sprite_renderer.sprite = sprite;
        }
    }
}
