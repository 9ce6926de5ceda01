/*
 * Drives one player-controlled monkey in a vertical climbing game, keeping its physics, camera,
 * side walls and bottom floor in step with how high it has climbed. Each frame, Update first
 * advances any scripted arc jump started by JumpStar and then, only while the rigidbody is
 * simulated and no arc is running, moves the camera, slides the walls and records whether the
 * monkey is rising or falling. Gameplay decisions are left to Lua: collisions, new height records
 * and the end of an arc jump each call a global Lua function, which is looked up once and cached.
 * Reset must be called before a new round, since it stops physics and re-enables the bottom floor.
 */
using UnityEngine;
using GameWorld;
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
using LuaInterface;

/// <summary>
/// 这是猴子总控，该脚本上会存储这个猴子的所有数据
/// </summary>
namespace GameWorld.GameController
{
    [AddComponentMenu("Monkeycontroller")]
    public class Monkeycontroller : MonoBehaviour {


        #region public 数据
        public Camera _camera;                  //场景主摄像机，该物体所属的场景摄像机
        private Monkeycontroller _controller;

        public Rigidbody2D _rigid;              //这个物体的重力刚体组件
        public SkeletonAnimation _animator;     //这个物体的spine动画组件
        public GameObject _ropeObj;              //该Monkey带的绳子对象

        //游戏数据相关
        public bool _noJump;                    //默认该值为false。如果为true，将获得受力为0
        public int _figerTime;                  //记录绳子移动所经历的时间，用来换算力差
        public GameObject _monkey;
        public GameObject _bgBlockLeft;
        public GameObject _bgBlockRight;
        public GameObject _bgBlockTop;
        public GameObject _bgBlockBottom;
        public int _ropeNum = 3;               //玩家绳子类技能的数量
        public int _life = 3;                  //玩家可用的生命数量
        public float _curHight = 0;              //玩家当前的高度
        public float _bgBlockBottomHeight = 0;     //底部屏幕block地板开启的高度，如果玩家当前高度超过这个值，则屏幕的地板出现。游戏刚开始的时候，底部屏幕block地板关闭。
        public float _cameraFollowY = 3;

        private LuaFunction collisionTriggerFunc;
        private LuaFunction updatefunc;
        private LuaFunction forcefunc;
        private LuaFunction jumpEndfunc;

        public int _force = 8000;           //跳跃的力 8000顶猴子1.5块头高度
        public int _extraforce = 5000;      //绳子的力 5000顶小猴子0.8块头高度
        public bool _isDie = false;         //游戏挂掉了
        /// <summary>
        /// Height from the previous frame; 0 means there is no reading yet, so the first frame
        /// after Reset sets no jump status.
        /// </summary>
        private float _oldy = 0;
        public float _forceX = 0;
        public float _forceY = 0;
        public int _jumpStatus = 0;         //当前跳跃状态
        public bool _cameraFollow = true;
        #endregion

        public bool _initRope = false;

        /// <summary>
        /// Distance below the highest point reached that the camera will still follow the monkey
        /// down once the bottom floor has gone.
        /// </summary>
        private int _DeadFallHeight = 15;              //死亡下落高度，战斗力值
        public CircleCollider2D _footCollider; // 脚的碰撞体
        public CircleCollider2D _headCollider; // 头的碰撞体

        private float initpos = 0;
        /// <summary>
        /// Lowest height the camera follows down to: the peak minus _DeadFallHeight, never below
        /// initpos. For example, a peak of 20 with the default 15 gives 5.
        /// </summary>
        private float endpos = 0f;

        private Vector2 oldpos = Vector2.zero;

        public bool noCameraMove = false;
        public MaterialPropertyBlock _mpb;

        void Start()
        {
            _controller = this.GetComponent<Monkeycontroller>();
            // Overwrites any rigidbody assigned in the Inspector with the one on this object.
            _rigid = this.GetComponent<Rigidbody2D>();
            _mpb = new MaterialPropertyBlock();
        }

        /// <summary>
        /// 程序启动时的状态
        /// </summary>
        public void Reset()
        {
            _rigid.isKinematic = false;
            initpos = 0;
            endpos = 0;
            oldpos = Vector2.zero;
            _oldy = 0;
            // Physics stays off after a reset, and Update skips all camera and wall work until
            // something turns simulation back on.
            _rigid.simulated = false;
            _noJump = false;
            _isDie = false;
            jumpInit = false;
            if (_bgBlockBottom != null)
            {
                // The floor comes back each round because Update only ever hides it.
                _bgBlockBottom.SetActive(true);
            }
        }

        private bool bgBlockBottomIsShow()
        {
            if (_bgBlockBottom != null)
            {
                return _bgBlockBottom.activeSelf;
            }
            return false;
        }

        public void setBlockTop(bool isshow, bool iscameraMove=true){
            if (_bgBlockTop != null)
            {
                // While the top block is shown, camera following is frozen as well, unless the
                // caller passes iscameraMove as false.
                _bgBlockTop.SetActive(isshow);
                if(iscameraMove){
                    noCameraMove = isshow;
                }
            }
        }

        void Update()
        {
            // The arc jump advances before the simulated check, so it runs even while physics is
            // off.
            Jump();
            if (_camera != null && this.gameObject != null && _rigid != null && _rigid.simulated==true && _camera!=null)
            {
				if(jumpInit)return;
                Vector2 monkeyPos = this.gameObject.transform.position;
                Vector3 m_camera_pos = _camera.transform.position;

                //-------------------------------
                // 处理屏幕跟随-------------
                if (initpos != 0)
                {
                    initpos = monkeyPos.y;
                }
                
                oldpos = monkeyPos;
                // Only a new height record moves endpos and reports to Lua, so falling never
                // lowers _curHight.
                if (_curHight < monkeyPos.y)
                {
                    endpos = monkeyPos.y - _DeadFallHeight;
                    if(endpos < initpos) endpos = initpos;
                    changeCurHight(monkeyPos.y);
                }

                if (monkeyPos.y > m_camera_pos.y + _cameraFollowY)
                {
                    // 猴子冲了常规屏幕外执行屏幕跟踪
                    if(!noCameraMove){
                        m_camera_pos.y = monkeyPos.y - _cameraFollowY;
                        // Vector3.Lerp clamps t to [0,1], and Time.time is at least 1 after the
                        // first second of play, so from then on the camera snaps straight to the
                        // target.
                        _camera.transform.position = Vector3.Lerp(_camera.transform.position, m_camera_pos, Time.time);
                    }
                }
                else
                {
                    if (m_camera_pos.y == 0)
                    {
                        // 猴子不在常规屏幕外且常规屏幕还未向前滚动时什么也不做
                    }
                    else
                    {
                        // 当常规屏幕高于有效区域0之上时，执行回滚
                        if(!noCameraMove){
                            // Scrolls back down only once the camera is more than 3 units above
                            // the monkey. For example, with the camera at 10 and the monkey at 6,
                            // the camera moves to 9.
                            if (m_camera_pos.y-monkeyPos.y > 3) {
                                // While the floor is present, the camera may follow all the way
                                // down but never below 0. Once the floor is gone, it follows only
                                // while the monkey is above endpos, so a long fall leaves the
                                // monkey behind.
                                if(bgBlockBottomIsShow()){
                                    m_camera_pos.y = monkeyPos.y + 3;
                                    if(m_camera_pos.y < 0) m_camera_pos.y = 0;
                                    _camera.transform.position = Vector3.Lerp(_camera.transform.position, m_camera_pos, Time.time);
                                }else if(monkeyPos.y>endpos){
                                    m_camera_pos.y = monkeyPos.y + 3;
                                    _camera.transform.position = Vector3.Lerp(_camera.transform.position, m_camera_pos, Time.time);
                                }
                            }
                        }
                    }
                }
                if (_bgBlockBottom != null)
                {
                    // Once the camera passes this height the floor is hidden, and only Reset
                    // brings it back.
                    if (_camera.transform.position.y > _bgBlockBottomHeight)
                    {
                        _bgBlockBottom.SetActive(false);
                    }
                }
                //-------------------------------
                // 左右墙壁跟随猴子
                if (_bgBlockLeft != null)
                {
                    Vector2 m_left = (Vector2)_bgBlockLeft.transform.position;
                    m_left.y = this.gameObject.transform.position.y;
                    _bgBlockLeft.transform.position = m_left;
                }
                if (_bgBlockRight != null)
                {
                    Vector2 m_right = (Vector2)_bgBlockRight.transform.position;
                    m_right.y = this.gameObject.transform.position.y;
                    _bgBlockRight.transform.position = m_right;
                }
                //-------------------------------
                //处理当前角色的状态
                if (_oldy != 0)
                {
                    if (_oldy < monkeyPos.y)
                    {
                        _jumpStatus = 1;
                    }
                    else if (_oldy > monkeyPos.y)
                    {
                        _jumpStatus = 2;
                    }
                }
                _oldy = monkeyPos.y;
            }
        }

        /// <summary>
        /// 改变绳子的数量
        /// </summary>
        /// <param name="val"></param>
        public void changeRopeTimes(int val)
        {
            _ropeNum = val;
            // The rope object is only hidden here and never shown again, even if the count later
            // goes up.
            if (_ropeNum <= 0)
            {
                if (_ropeObj)
                    _ropeObj.SetActive(false);
            }

        }

        /// <summary>
        /// 改变生命数量
        /// </summary>
        /// <param name="val"></param>
        public void changeLife(int val)
        {
            _life = val;
            if (_life <= 0)
            {
                if (_ropeObj)
                    _ropeObj.SetActive(false);
            }
        }

        /// <summary>
        /// 设置死亡下落的高度
        /// </summary>
        public void SetDeadFallHeight(int val)
        {
            _DeadFallHeight = val;
        }

        /// <summary>
        /// 改变当前坐标的高度
        /// </summary>
        /// <param name="val"></param>
        public void changeCurHight(float val)
        {
            _curHight = val;
            // Lua is told every time the height record rises, which can be every frame while
            // climbing.
            updateData();
        }

        /// <summary>
        /// 给猴子增加额外的力
        /// </summary>
        /// <param name="force"></param>
        public void addForce(Vector2 force)
        {
            // Forces are dropped while _noJump is set, which is how the zero-force behaviour
            // described on that field comes about.
            if (!_noJump && _rigid != null)
            {
                _rigid.AddForce(force);
            }
        }

        void OnTriggerEnter2D(Collider2D coll)
        {
			// Contacts are ignored during a scripted arc jump, both here and in
			// OnCollisionEnter2D.
			if(jumpInit)return;
            if (coll != null && coll.gameObject != null)
            {
                StartCoroutine(ForCollisionEnter(coll.gameObject)); 
            }
        }

        void OnCollisionEnter2D(Collision2D coll)
        {
			if(jumpInit)return;
            if (coll != null && coll.gameObject != null)
            {
                StartCoroutine(ForCollisionEnter(coll.gameObject));
            }
        }

        /// <summary>
        /// The Lua call runs in the coroutine's first step, so it happens right away inside
        /// StartCoroutine, and the coroutine then ends after one yield.
        /// </summary>
        IEnumerator ForCollisionEnter(GameObject obj)
        {
            BuildObjcontroller controller = obj.GetComponent<BuildObjcontroller>();
            // Only building objects whose _isTrigger flag is false reach Lua. Any other object is
            // ignored.
            if (controller != null && controller._isTrigger==false)
            {
                if (Lua.lua != null)
                {
                    // The function is fetched once and cached. If it is missing, the lookup is
                    // tried again on the next contact.
                    if (collisionTriggerFunc == null) collisionTriggerFunc = Lua.lua.GetFunction("OnCollisionTrigger", true);
                    if (collisionTriggerFunc != null)
                    {
                        collisionTriggerFunc.BeginPCall();
                        // Lua receives the building controller and then the monkey's current world
                        // position, in that order.
                        collisionTriggerFunc.Push(controller);
                        collisionTriggerFunc.Push(this.gameObject.transform.position);
                        collisionTriggerFunc.PCall();
                        collisionTriggerFunc.EndPCall();
                    }
                }
            }
            yield return 0;
        }

        private void updateData()
        {
            if (Lua.lua != null)
            {
                // Uses the same lazy lookup as the collision call. Lua is called with no arguments
                // and reads whatever it needs itself.
                if (updatefunc == null) updatefunc = Lua.lua.GetFunction("OnUpdateMonkey", true);
                if (updatefunc != null)
                {
                    updatefunc.BeginPCall();
                    updatefunc.PCall();
                    updatefunc.EndPCall();
                }
            }
        }

        private void setRopeForce()
        {
            if (Lua.lua != null)
            {
                if (forcefunc == null) forcefunc = Lua.lua.GetFunction("SetRopeForce", true);
                if (forcefunc != null)
                {
                    forcefunc.BeginPCall();
                    forcefunc.PCall();
                    forcefunc.EndPCall();
                }
            }
        }

        private float moveSpeed=0.1f;
        private float moveSpeedFixed=0.1f;
        private float jumpTime = 1f;
        public bool jumpInit = false;

        private void Jump()
        {
            if (jumpInit)
            {
                // Both speed fields are 0.1, so the time scale factor is currently 1.
                jumpTimer += Time.deltaTime*(moveSpeed/moveSpeedFixed);
                float k = jumpTimer / jumpTime;
                // The upward offset t·(1−k) traces a parabola on top of the straight line from
                // start to end. It peaks halfway through at jumpTime/4 above the line; with
                // jumpTime 1 and t 0.5, k is 0.5 and the offset is 0.25.
                float endYoff = jumpTimer - jumpTimer * k;
                Vector3 m1 = Vector3.Lerp(posStart, posEnd, k);
                // On the last frame k can go past 1. Lerp clamps the position to posEnd, but the
                // offset becomes slightly negative.
                if (this.gameObject != null) this.gameObject.transform.position = m1 + endYoff*Vector3.up;

                if (jumpTimer >= jumpTime)
                {
                    jumpTimer = 0;
                    jumpInit = false;
                    // The state is cleared before the callback, so Lua may start another jump from
                    // OnJumpEnd.
                    onJumpEnd();
                }
            }
        }

        private Vector3 posStart;
        private Vector3 posEnd;
        private float jumpTimer=0;
        /// <summary>
        /// Requests made while a jump is already running are ignored. jumpT must be positive,
        /// because Jump divides by it.
        /// </summary>
        public void JumpStar(Vector3 start,Vector3 end,float jumpT)
        {
            if(!jumpInit){
                // Making the body kinematic stops gravity from fighting the scripted path. In the
                // code shown, only Reset makes it dynamic again.
                _rigid.isKinematic = true;
                posStart = start;
                posEnd = end;
                jumpTime = jumpT;
                jumpInit = true;
            }
        }

        private void onJumpEnd()
        {
            if (Lua.lua != null)
            {
                // Called once per finished arc jump, using the same cached lookup as the other Lua
                // hooks.
                if (jumpEndfunc == null) jumpEndfunc = Lua.lua.GetFunction("OnJumpEnd", true);
                if (jumpEndfunc != null)
                {
                    jumpEndfunc.BeginPCall();
                    jumpEndfunc.PCall();
                    jumpEndfunc.EndPCall();
                }
            }
        }

    }
}
