/*
 * Holds references to a boss object and its physics, sprite and animation components for scripts
 * to drive.
 */
using UnityEngine;

namespace GameWorld.GameController
{
    /// <summary>
    /// Boss 的对象和组件，脚本通过这些字段控制 Boss；没有指定的组件从自身取
    /// </summary>
    [AddComponentMenu("Bosscontroller")]
    public class Bosscontroller : MonoBehaviour
    {
        public GameObject _bossObj;
        public Rigidbody2D _rigid;
        public SpriteRenderer _sprite_renderer;
        public Animator _animator;
        public GameObject _boss;

        void Start()
        {
            // Components assigned in the inspector are kept; _bossObj and _boss are not filled in
            // here.
            if (_rigid == null) _rigid = this.GetComponent<Rigidbody2D>();
            if (_sprite_renderer == null) _sprite_renderer = this.GetComponent<SpriteRenderer>();
            if (_animator == null) _animator = this.GetComponent<Animator>();
        }
    }
}
