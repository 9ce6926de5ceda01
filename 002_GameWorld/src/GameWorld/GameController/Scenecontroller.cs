/*
 * Turns mouse input into ropes for a Monkeycontroller while the game status is 1. Update reads
 * press, drag and release each frame. It records a start point and an end point, and hands them to
 * setRope. setRope clones a rope template through getFreeRope or getNoRope, scales and rotates the
 * clone between the two points, and stores it as the monkey's current rope. deleteRope hides a
 * rope and schedules it for destruction. When the guide object _fingerEff is active, presses must
 * begin near it and ends are snapped along it. When the monkey cannot jump, presses and horizontal
 * swipes go to Lua functions instead. initRope must run before Update responds at all.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameWorld.GameController
{
    /// <summary>
    /// Shares state with Monkeycontroller through its fields. It reads _ropeNum, _life, _noJump,
    /// _initRope and _jumpStatus, writes _ropeObj, and switches on _rigid.simulated when a rope is
    /// committed.
    /// </summary>
    [AddComponentMenu("Scenecontroller")]
    public class Scenecontroller : MonoBehaviour
    {
        /// <summary>
        /// Update handles input only while this is 1.
        /// </summary>
        public int _gameStatus = 0;

		/// <summary>
		/// Template for the selected rope type. initRope sets it from _itemList, and getFreeRope
		/// clones it.
		/// </summary>
		public GameObject _ropeObj;
        /// <summary>
        /// Template cloned by getNoRope when no rope type is selected or no ropes remain. It is set
        /// only through initNoRope with a non-null object.
        /// </summary>
        GameObject _ropeNoObj;

        /// <summary>
        /// Its position is the top of the short vertical segment used in setRope's crossing test.
        /// </summary>
        public GameObject _monkeyObj;
        /// <summary>
        /// initRope reads this array at index ropeIdx + 100, so the array needs at least ropeIdx +
        /// 101 entries.
        /// </summary>
        public GameObject[] _itemList;
        public GameObject[] _goldsceneList;
        /// <summary>
        /// Guide object. While active, presses must start near its start point, and rope ends are
        /// clamped to it or snapped to it.
        /// </summary>
        public GameObject _fingerEff;

        /// <summary>
        /// If left unassigned, Start fetches it from _monkeyObj.
        /// </summary>
        public Monkeycontroller _monkeyObjController;

        //鼠标点下开始位置
        private Vector3 _startPos;
        /// <summary>
        /// Vector3.zero means no end point has been chosen yet. The value is in screen pixels when
        /// the guide is inactive, and in world units when it is active, because setRope converts
        /// only in the first case.
        /// </summary>
        private Vector3 _endPos = Vector3.zero;
        //鼠标点下转向
        private float _oldRotateZ = 0;
        // 鼠标点下开始位置
        private bool _hasRopeStart;

        /// <summary>
        /// Lua callbacks, looked up by name on first use and cached afterwards. A failed lookup
        /// leaves the field null, so the lookup is retried on the next call.
        /// </summary>
        private LuaInterface.LuaFunction clickfunc;
        private LuaInterface.LuaFunction movefunc;
        private LuaInterface.LuaFunction addRopefunc;

        /// <summary>
        /// Update ignores input while this is false.
        /// </summary>
        public bool _isloaded = false;

        /// <summary>
        /// Set only by initRope, so Update returns immediately until a rope type has been
        /// initialised.
        /// </summary>
        private bool isEnalbleClick = false;

        /// <summary>
        /// Zero means no rope type is selected. Update draws ropes and setRope builds them only
        /// when this is above zero.
        /// </summary>
        public int cur_rope_idx = 0;

        private List<tempRope> ropeList = new List<tempRope>();

        public List<GameObject> freeRopeList = new List<GameObject>();

        /// <summary>
        /// Copy of the mouse position from the last frame that reached the rope handling in Update.
        /// </summary>
        public Vector3 mouse_pos = Vector3.zero;

        /// <summary>
        /// Swipe tracking for moveProc: the swipe start, the last sample, and the reported
        /// direction (0 none, 1 right, 2 left).
        /// </summary>
        Vector3 _starpos = Vector3.zero;
        Vector3 _endpos = Vector3.zero;
        int _movedir = 0;

        /// <summary>
        /// True from a press until its release, as set through set_down_status.
        /// </summary>
        public bool _isdown = false;

        /// <summary>
        /// Base scales of the rope child and its sprite, captured from the first rope that setRope
        /// handles. A ropeScaleY of 0 means they have not been captured yet.
        /// </summary>
        float ropeScaleY = 0;
        float ropeSprScaleY = 0;
        float ropeScaleX = 0;
        float ropeSprScaleX = 0;
        Vector3 ropeScale;
        Vector3 ropeSprScale;

        /// <summary>
        /// World endpoints of the last rope committed by setRope.
        /// </summary>
        Vector3 ropeStartPos = Vector3.zero;
        Vector3 ropeEndPos = Vector3.zero;

		// Use this for initialization
		void Start (){
			
            // Runs only when the controller was not assigned but the monkey object was. Only in
            // that case are all _itemList entries hidden.
            if (_monkeyObjController == null && _monkeyObj != null)
            {
                _monkeyObjController = _monkeyObj.GetComponent<Monkeycontroller>();

                foreach (GameObject item in _itemList)
                {
                    item.SetActive(false);    
                }
            }
		}

        /// <summary>
        /// Selects rope template ropeIdx + 100 from _itemList, removes the monkey's current rope,
        /// and enables Update. For example, ropeIdx 2 selects element 102.
        /// </summary>
        public void initRope(int ropeIdx)
        {
            cur_rope_idx = ropeIdx;
            _ropeObj = _itemList[cur_rope_idx + 100];

            if (_monkeyObjController != null && _monkeyObjController._ropeObj != null)
                deleteRope(_monkeyObjController._ropeObj);

            isEnalbleClick = true;
        }

        public void initNoRope(GameObject rope)
        {
            if (rope != null)
            {
                _ropeNoObj = rope;
            }
        }

        public void checkRopeFreeList()
        {
        }

        /// <summary>
        /// Clears the monkey's reference when it points at this rope, then hides the rope and its
        /// inner rope child. Destruction is delayed: 60 seconds when SystemInfo.deviceModel matches
        /// one specific model string, and 0.5 seconds otherwise. This method reads
        /// _monkeyObjController without a null check, so it needs the controller set.
        /// </summary>
        public void deleteRope(GameObject rope)
        {
            if (rope != null)
            {
                if (rope == _monkeyObjController._ropeObj) _monkeyObjController._ropeObj = null;
                rope.SetActive(false);
                Ropecontroller ropecon = rope.GetComponent<Ropecontroller>();
                ropecon._ropeObj.SetActive(false);
                if (SystemInfo.deviceModel == "iPad8") Destroy(rope, 60f);
                else Destroy(rope, 0.5f);
            }
        }

        /// <summary>
        /// With a rope type selected and ropes remaining, removes the monkey's current rope and
        /// returns an active clone of _ropeObj with its inner rope child hidden. Otherwise it falls
        /// back to getNoRope, which returns null when no template was given. setRope aborts when
        /// this is null.
        /// </summary>
        private GameObject getFreeRope()
        {
            GameObject ret = null;

            {
                if (cur_rope_idx > 0 && _monkeyObjController._ropeNum > 0)
                {
                    if (_monkeyObjController._ropeObj != null) deleteRope(_monkeyObjController._ropeObj);

                    ret = (GameObject)Instantiate(_ropeObj);
                    ret.SetActive(true);
                    Ropecontroller _ropeController = ret.GetComponent<Ropecontroller>();
                    _ropeController._ropeObj.SetActive(false);


                }
                else
                {
                    ret = getNoRope();
                }
            }

            return ret;
        }

        private GameObject getNoRope()
        {
            GameObject ret = null;
            {
                if (_ropeNoObj != null)
                {
                    ret = (GameObject)Instantiate(_ropeNoObj);
                }    
            }
            return ret;
        }
        public void deleteRopeList()
        {
        }

        public void ResetStage()
        {
            // Object.Destroy defers removal to the end of the frame, so iterating over the
            // children while destroying them visits every child.
            GameObject stageExtra = GameObject.Find("/Launcher/Scene/StageExtra");
            if (stageExtra != null)
            {
                foreach (Transform t in stageExtra.transform)
                {
                    Destroy(t.gameObject);
                }
            }
            Reset();
        }

        /// <summary>
        /// Clears the rope being drawn. A zero _endPos returns to its meaning of no end point
        /// chosen yet.
        /// </summary>
        public void Reset()
        {
            _hasRopeStart = false;
            _startPos = Vector3.zero;
            _endPos = Vector3.zero;
        }

        /// <summary>
        /// Keeps x at least 20 pixels inside the screen edges and leaves y and z unchanged. With a
        /// width of 1080, x = 5 becomes 20 and x = 1075 becomes 1060. An x of exactly 20 passes
        /// through unchanged.
        /// </summary>
        private Vector3 checkPos(Vector3 pos)
        {
            int screenWidth = Screen.width;
            if (pos.x > 20 && pos.x < (screenWidth - 20))
            {
                return pos;
            }
            else
            {
                if (pos.x < 20) pos.x = 20;
                else if (pos.x > (screenWidth - 20)) pos.x = screenWidth - 20;
                return pos;
            }
        }

        /// <summary>
        /// On release, clears the swipe samples. If a swipe direction had been reported, it sends
        /// direction 0 with zero positions to Lua so the swipe is closed.
        /// </summary>
        private void set_down_status(bool b)
        {
            _isdown = b;

            if (!b)
            {
                _starpos = Vector3.zero;
                _endpos = Vector3.zero;
                if (_movedir != 0)
                {
                    _movedir = 0;
                    doMouseMove(_movedir, _starpos, _endpos);
                }
            }
        }

        /// <summary>
        /// Reentrancy guard for Update. Every return path after it is set clears it again.
        /// </summary>
        bool isupdte = false;

        /// <summary>
        /// Reentrancy guard for setRope, cleared on each of its return paths.
        /// </summary>
        bool isProc = false;

        // Update is called once per frame
        void Update()
        {
            if (!isEnalbleClick) return;
            // Set here and cleared before every return below.
            if (isupdte) return;
            isupdte = true;

            deleteRopeList();

            if (_gameStatus != 1)
            {
                isupdte = false;
                return;
            }
            // Skips touches that land on FairyGUI UI and frames where time is paused.
            if (!FairyGUI.Stage.isTouchOnUI && _gameStatus == 1 && Time.timeScale != 0)
            {
                if (!_isloaded)
                {
                    isupdte = false;
                    return;
                }
                // Rope input needs a selected rope type and a monkey controller whose _initRope
                // flag is set.
                if (cur_rope_idx > 0 && _monkeyObjController != null && _monkeyObjController._initRope)
                {
                    var mousePos = Input.mousePosition;
                    mouse_pos = mousePos;

                    // A monkey that can jump and is alive draws ropes. Otherwise the else branch
                    // forwards taps and swipes to Lua.
                    if (!_monkeyObjController._noJump && _monkeyObjController._life > 0)
                    {
                        
                        Vector3 pos;
                        // With ropes left, a press starts a rope, drags resize it, and release
                        // commits it. With none left, the else branch below draws a rope without
                        // the guide checks.
                        if (_monkeyObjController._ropeNum > 0)
                        {
                            // A new press first removes the rope already in place.
                            if (Input.GetMouseButtonDown(0))
                            {
                                if (_monkeyObjController._ropeObj != null)
                                {
                                    deleteRope(_monkeyObjController._ropeObj);
                                }
                                set_down_status(true);

                                // With the guide showing, the start is not where the user pressed.
                                // It is the guide's start point, computed from the guide's
                                // transform.
                                if (_fingerEff != null && _fingerEff.activeSelf)
                                {
                                    //指示器的长度是4.2米
                                    Vector3 _fingerPos;
                                    // Transform.rotation is a Quaternion, so z is its z component,
                                    // which is zero with no rotation about z. That component goes
                                    // directly into Sin and Cos. For z = 0.1 the start is about
                                    // (-0.206, guideY - 2.05). The flat case uses guide x - 2.05
                                    // and a height of monkey y - 5, or -4.136 when the monkey's y
                                    // is exactly 0.
                                    if (_fingerEff.transform.rotation. z != 0)
                                    {
                                        //指示器斜的计算
                                        _fingerPos = new Vector3(-2.06f * (float)System.Math.Sin(_fingerEff.transform.rotation.z),
                                        _fingerEff.transform.position.y - 2.06f * (float)System.Math.Cos(_fingerEff.transform.rotation.z));
                                    }
                                    else
                                    {
                                        //指示器横的计算
                                        _fingerPos = new Vector3(_fingerEff.transform.position.x - 2.05f,
                                            _monkeyObjController.gameObject.transform.position.y == 0 ? -4.136f : _monkeyObjController.gameObject.transform.position.y - 5);
                                    }
                                    var worldPos = Camera.main.ScreenToWorldPoint(mousePos);

                                    float distanceX = System.Math.Abs(worldPos.x - _fingerPos.x);
                                    float distanceY = System.Math.Abs(worldPos.y - _fingerPos.y);
                                    // The press is rejected when it lies more than 2 units
                                    // sideways or 5 units vertically from the guide start. With a
                                    // start of (-2, -4) and a press at (0.5, -4), dx is 2.5, so
                                    // the press is refused.
                                    if (distanceX > 2 || distanceY > 5)
                                    {
                                        set_down_status(false);
                                        _hasRopeStart = false;
                                        isupdte = false;
                                        return;
                                    }

                                    _startPos = _fingerPos;
                                    _endPos = Vector3.zero;
                                    _hasRopeStart = true;
                                }
                                else
                                {
                                    // Without the guide, the clamped screen press becomes the
                                    // world-space start.
                                    pos = checkPos(mousePos);
                                    if (pos == Vector3.zero) { isupdte = false; return; }
                                    _startPos = pos;
                                    _endPos = Vector3.zero;
                                    _startPos = Camera.main.ScreenToWorldPoint(_startPos);
                                    _hasRopeStart = true;
                                }
                                // Lua OnMouseDown receives every accepted press here, with isrope
                                // true. Rejected presses returned above.
                                doMouseDown(mousePos, Camera.main.ScreenToWorldPoint(mousePos), true);
                            }
                            else if (Input.GetMouseButtonUp(0))
                            {
                                set_down_status(false);
                                if (_hasRopeStart)
                                {
                                    // A release with no drag never set an end point, so the rope
                                    // is removed and the state reset.
                                    if (_endPos == Vector3.zero)
                                    {
                                        if (_monkeyObjController._ropeObj != null)
                                        {
                                            deleteRope(_monkeyObjController._ropeObj);
                                        }
                                        Reset();
                                        isupdte = false;
                                        return;
                                    }
                                    // The clamped release point is stored in screen pixels. The
                                    // guide branches below replace it with a world point.
                                    pos = checkPos(mousePos);
                                    if (pos != Vector3.zero)
                                    {
                                        _endPos = pos;
                                    }
                                    //检查是否在指示器附近
                                    if (_fingerEff != null && _fingerEff.activeSelf)
                                    {
                                        //指示器的长度是4.2米
                                        if (_fingerEff.transform.rotation.z != 0)
                                        {
                                            // Tilted guide. The end x is capped at 2.06·sin(z),
                                            // and an end at or left of the start cancels the rope.
                                            // y is projected onto the guide line, a length under 2
                                            // cancels, and otherwise the end is pinned to the
                                            // guide's far point.
                                            float fingerLen = 2.06f * (float)System.Math.Sin(_fingerEff.transform.rotation.z);
                                            var endWordPos = Camera.main.ScreenToWorldPoint(_endPos);
                                            if (endWordPos.x > fingerLen)
                                            {
                                                endWordPos.x = fingerLen;
                                            }
                                            else if (endWordPos.x <= _startPos.x)
                                            {
                                                if (_monkeyObjController._ropeObj != null)
                                                {
                                                    deleteRope(_monkeyObjController._ropeObj);
                                                }
                                                Reset();
                                                isupdte = false;
                                                return;
                                            }
                                            endWordPos.y = _fingerEff.transform.position.y + endWordPos.x / (float)System.Math.Sin(_fingerEff.transform.rotation.z) * (float)System.Math.Cos(_fingerEff.transform.rotation.z);
                                            float distance = Vector2.Distance(new Vector2(_startPos.x, _startPos.y), new Vector2(endWordPos.x, endWordPos.y));
                                            if (distance < 2f)
                                            {
                                                if (_monkeyObjController._ropeObj != null)
                                                {
                                                    deleteRope(_monkeyObjController._ropeObj);
                                                }
                                                Reset();
                                                isupdte = false;
                                                return;
                                            }
                                            _endPos = new Vector3(2.06f * (float)System.Math.Sin(_fingerEff.transform.rotation.z), _fingerEff.transform.position.y + 2.06f * (float)System.Math.Cos(_fingerEff.transform.rotation.z));
                                        }
                                        else
                                        {
                                            // Flat guide. Only horizontal distance counts: under 2
                                            // units cancels. Otherwise the end is pinned 2.01
                                            // right of the guide, at the same height as the start.
                                            var endWordPos = Camera.main.ScreenToWorldPoint(_endPos);
                                            float distance = Vector2.Distance(new Vector2(endWordPos.x, 0), new Vector2(_startPos.x, 0));
                                            if (distance < 2f)
                                            {
                                                if (_monkeyObjController._ropeObj != null)
                                                {
                                                    deleteRope(_monkeyObjController._ropeObj);
                                                }
                                                Reset();
                                                isupdte = false;
                                                return;
                                            }
                                            _endPos = new Vector3(2.01f + _fingerEff.transform.position.x, _monkeyObjController.gameObject.transform.position.y == 0 ? -4.136f : _monkeyObjController.gameObject.transform.position.y - 5, 0f);
                                        }

                                    }
                                    
                                    // Commits the rope. setRope(true) also starts physics and
                                    // notifies Lua.
                                    if (_endPos != Vector3.zero)
                                    {
                                        setRope(true);
                                    }
                                    else
                                    {
                                        _hasRopeStart = false;
                                    }
                                }

                            }
                            else if (_hasRopeStart)
                            {
                                // Dragging while a rope start exists: this previews the rope, or
                                // commits it when the rope is flagged with _ropeStatus.
                                pos = checkPos(mousePos);
                                if (pos == Vector3.zero) { isupdte = false; return; }
                                if (_fingerEff != null && _fingerEff.activeSelf)
                                {
                                    //限制角度和距离
                                    var endWordPos = Camera.main.ScreenToWorldPoint(pos);
                                    // On the first drag frame with the guide, moving more than 1
                                    // unit sideways from the start cancels the rope. For example,
                                    // a start x of -2 and a drag x of -0.5 give 1.5, so the rope
                                    // is cancelled.
                                    if (_endPos == Vector3.zero)
                                    {
                                        float distance = Vector2.Distance(new Vector2(endWordPos.x, 0), new Vector2(_startPos.x, 0));
                                        if (distance > 1)
                                        {
                                            if (_monkeyObjController._ropeObj != null)
                                            {
                                                deleteRope(_monkeyObjController._ropeObj);
                                            }
                                            Reset();
                                            isupdte = false;
                                            return;
                                        }
                                    }
                                    // Same clamp as on release. Dragging left of the start removes
                                    // the rope without Reset, so _hasRopeStart stays set and later
                                    // frames can redraw it.
                                    if (_fingerEff.transform.rotation.z != 0)
                                    {
                                        //指示器的长度是4.2米
                                        float fingerLen = 2.06f * (float)System.Math.Sin(_fingerEff.transform.rotation.z);
                                        if (endWordPos.x > fingerLen)
                                        {
                                            endWordPos.x = fingerLen;
                                        }
                                        else if (endWordPos.x <= _startPos.x)
                                        {
                                            if (_monkeyObjController._ropeObj != null)
                                            {
                                                deleteRope(_monkeyObjController._ropeObj);
                                            }
                                            isupdte = false;
                                            return;
                                        }
                                        endWordPos.y = _fingerEff.transform.position.y + endWordPos.x / (float)System.Math.Sin(_fingerEff.transform.rotation.z) * (float)System.Math.Cos(_fingerEff.transform.rotation.z);
                                    }
                                    else
                                    {
                                        
                                        // Flat guide: x is capped at 2.01 right of the guide, and
                                        // y is forced to the guide's height.
                                        if (endWordPos.x > _fingerEff.transform.position.x + 2.01f)
                                        {
                                            endWordPos.x = 2.01f + _fingerEff.transform.position.x;
                                        }
                                        endWordPos.y = _monkeyObjController.gameObject.transform.position.y == 0 ? -4.136f : _monkeyObjController.gameObject.transform.position.y - 5;
                                    }
                                    // From here on, pos holds world units in the guide case and
                                    // screen pixels otherwise.
                                    pos.x = endWordPos.x;
                                    pos.y = endWordPos.y;
                                }
                                // A rope whose _ropeStatus is above 0 is committed at once with
                                // the new end, and its status is set back to 0 in both branches.
                                if (_monkeyObjController._ropeObj != null && _monkeyObjController._ropeObj.GetComponent<Ropecontroller>()._ropeStatus > 0)
                                {
                                    //jump的时候。重新赋值_endPos
                                    if (pos != _startPos || pos != _endPos)
                                    {
                                        _endPos = pos;
                                        setRope(true);
                                        
                                        if (_monkeyObjController._ropeObj != null)
                                            _monkeyObjController._ropeObj.GetComponent<Ropecontroller>()._ropeStatus = 0;
                                    }
                                    else
                                    {
                                        _monkeyObjController._ropeObj.GetComponent<Ropecontroller>()._ropeStatus = 0;
                                    }
                                }
                                else
                                {
                                    // The preview is redrawn only on the first end point or after
                                    // the end moves more than 0.4. That distance is in world units
                                    // with the guide and in screen pixels without it.
                                    float tmpLen = 0;
                                    
                                    if (_endPos != Vector3.zero)
                                    {
                                        tmpLen = Vector2.Distance(new Vector2(pos.x, pos.y), new Vector2(_endPos.x, _endPos.y));
                                    }
                                    else
                                    {
                                        
                                    }
                                    
                                    if (_endPos == Vector3.zero || tmpLen > (0.4f))
                                    {
                                        
                                        _endPos = pos;

                                        setRope(false);
                                        
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same press, drag and release flow with no guide checks. Presses in
                            // this branch are not sent to Lua.
                            if (Input.GetMouseButtonDown(0))
                            {
                                set_down_status(true);
                                pos = checkPos(mousePos);
                                if (pos == Vector3.zero) { isupdte = false; return; }
                                _startPos = pos;
                                _endPos = Vector3.zero;
                                _startPos = Camera.main.ScreenToWorldPoint(_startPos);
                                _hasRopeStart = true;
                            }
                            else if (Input.GetMouseButtonUp(0))
                            {
                                set_down_status(false);
                                if (_hasRopeStart)
                                {
                                    pos = checkPos(mousePos);
                                    if (pos != Vector3.zero)
                                    {
                                        _endPos = pos;
                                    }
                                    if (_endPos != Vector3.zero)
                                    {
                                        setRope(true);
                                    }
                                    else
                                    {
                                        _hasRopeStart = false;
                                    }
                                }
                            }
                            else if (_hasRopeStart)
                            {
                                pos = checkPos(mousePos);
                                if (pos == Vector3.zero) { isupdte = false; return; }

                                float tmpLen = 0;
                                if (_endPos != Vector3.zero)
                                {
                                    tmpLen = Vector2.Distance(new Vector2(pos.x, pos.y), new Vector2(_endPos.x, _endPos.y));
                                }

                                if (_endPos == Vector3.zero || tmpLen > (0.4f))
                                {
                                    _endPos = pos;
                                    setRope(false);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Press sends Lua OnMouseDown with isrope false. Holding and dragging
                        // feeds moveProc, which reports horizontal swipe directions.
                        if (Input.GetMouseButtonDown(0))
                        {
                            set_down_status(true);
                            doMouseDown(mousePos, Camera.main.ScreenToWorldPoint(mousePos), false);
                        }
                        else if (Input.GetMouseButtonUp(0))
                        {
                            set_down_status(false);
                        }
                        else
                        {
                            if (_isdown)
                            {
                                moveProc(mousePos);
                            }
                        }
                    }
                }
            }
            isupdte = false;
        }

        /// <summary>
        /// The first sample starts the swipe. After that, each sample is compared with the previous
        /// one to get a direction (1 right, 2 left, equal x counts as 2). A reversal against the
        /// reported direction restarts the swipe from the previous sample. Lua is told only when
        /// the distance from the swipe start exceeds 50 pixels and the direction changes. For
        /// example, a start at x 100 and a sample at 160 gives 60 &gt; 50, so direction 1 is
        /// reported once.
        /// </summary>
        private void moveProc(Vector3 pos)
        {
            if (_starpos == Vector3.zero)
            {
                _starpos = pos;
            }
            else
            {
                Vector3 curpos = pos;
                int curdir = 0;
                if (_endpos != Vector3.zero)
                {
                    curdir = curpos.x > _endpos.x ? 1 : 2;
                }
                if (curdir > 0 && _movedir > 0 && curdir != _movedir)
                {
                    _starpos = _endpos;
                }

                float d = Vector2.Distance(curpos, _starpos);
                if (d > 50)
                {
                    int dir = curpos.x > _starpos.x ? 1 : 2;
                    if (dir > 0 && _movedir != dir)
                    {
                        _movedir = dir;
                        doMouseMove(_movedir, _starpos, _endpos);
                    }
                }

                _endpos = curpos;
            }
        }

        /// <summary>
        /// Returns, in degrees, the direction of from minus to: acos(x / length) converted by 180 /
        /// (PI / radian), negated when y is below zero. Equal points give a zero length and NaN,
        /// which setRope avoids by returning earlier. For start (0,0) and end (3,3), x = y = -3,
        /// giving 135 and then -135.
        /// </summary>
        public float getAngle(Vector3 from, Vector3 to)
        {
            float x = from.x - to.x;
            float y = from.y - to.y;

            float Hypotenuse = Mathf.Sqrt(Mathf.Pow(x, 2f) + Mathf.Pow(y, 2f));
            float cos = x / Hypotenuse;
            float radian = Mathf.Acos(cos);
            float angle = 180 / (Mathf.PI / radian);

            if (y < 0)
            {
                angle = -angle;
            }
            else if ((y == 0) && (x < 0))
            {
                angle = 180;
            }

            return angle;
        }

        public void checkRope()
        {
        }

        /// <summary>
        /// Tests whether segment p1–p2 meets segment p3–p4 by solving for the parameters r and s
        /// along each segment. Both must lie in [0, 1]. For parallel or collinear segments the
        /// denominator is 0, and the resulting infinity or NaN fails the range test, so the result
        /// is false.
        /// </summary>
        public bool find_crossPoint(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4)
        {
            float x1 = p2.x - p1.x;
            float y1 = p2.y - p1.y;
            float x2 = p4.x - p3.x;
            float y2 = p4.y - p3.y;

            float r = (-y1 * (p1.x - p3.x) + x1 * (p1.y - p3.y)) / (-x2 * y1 + x1 * y2);
            float s = (x2 * (p1.y - p3.y) - y2 * (p1.x - p3.x)) / (-x2 * y1 + x1 * y2);

            if (r >= 0 && r <= 1 && s >= 0 && s <= 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds or updates the rope from _startPos to _endPos. isup false draws a preview while
        /// dragging, and isup true commits on release. A commit can hide or show the rope sprite
        /// after a crossing test against the monkey, start the monkey's physics, and call Lua
        /// OnAddRope.
        /// </summary>
        private void setRope(bool isup = true)
        {
            if (isProc) return;
            isProc = true;
            if (_hasRopeStart)
            {

                Vector3 startPos = _startPos;
                // With the guide active, _endPos already holds world units. Otherwise it is a
                // screen point and is converted here.
                Vector3 endPos = (_fingerEff != null && _fingerEff.activeSelf) ? _endPos : Camera.main.ScreenToWorldPoint(_endPos);

                if (startPos == endPos)
                {
                    if (isup)
                        _hasRopeStart = false;
                    isProc = false;
                    return;
                }

                // Orders the points so the start is the left one. getAngle and the flipped x scale
                // below depend on that order.
                if (startPos.x > endPos.x)
                {
                    Vector3 itmpPos = endPos;
                    endPos = startPos;
                    startPos = itmpPos;
                }

                float tmpLen = Vector2.Distance(new Vector2(startPos.x, startPos.y), new Vector2(endPos.x, endPos.y));

                if (isup)
                {
                    Debug.LogWarning("dic =========== " + tmpLen);
                    Debug.LogWarning(startPos);
                    Debug.LogWarning(endPos);
                }

                // The rope object is built only with a positive length and a selected rope type.
                // The commit steps after this block still run otherwise.
                if (tmpLen > 0 && cur_rope_idx > 0)
                {
                    GameObject ropeObj = _monkeyObjController._ropeObj;
                    // A rope is capped at 6 units along its own direction, and the cap forces a
                    // commit even during a preview. For example, start (0,0) and end (8,6) have
                    // length 10, so the end becomes (4.8, 3.6).
                    if (tmpLen >= 6f)
                    {
                        endPos = startPos + ((endPos - startPos).normalized * 6f);
                        tmpLen = Vector2.Distance(new Vector2(startPos.x, startPos.y), new Vector2(endPos.x, endPos.y));
                        isup = true;
                    }
                    else if (tmpLen < 1f & isup)
                    {
                        // A committed rope under 1 unit is dropped by clearing the start. No rope
                        // is built.
                        _hasRopeStart = false;
                        isProc = false;
                        return;
                    }
                    
                    Ropecontroller ropecon;
                    // A current rope whose sprite is hidden is replaced by a fresh clone. One with
                    // a visible sprite is reused after restoring its base scales and clearing its
                    // rotation.
                    if (ropeObj != null)
                    {
                        ropecon = ropeObj.GetComponent<Ropecontroller>();
                        if (ropecon != null && !ropecon._ropeSpritObj.activeSelf)
                        {
                            deleteRope(ropeObj);
                            ropeObj = getFreeRope();
                            
                            if (ropeObj == null) { isProc = false; return ; }
                            
                            ropecon = ropeObj.GetComponent<Ropecontroller>();
                            
                        }
                        else
                        {
                            ropecon._ropeObj.transform.localScale = ropeScale;
                            ropecon._ropeSpritObj.transform.localScale = ropeSprScale;
                            ropecon.gameObject.transform.rotation = Quaternion.identity;
                            
                        }
                    }
                    else
                    {
                        ropeObj = getFreeRope();
                        
                        if (ropeObj == null) { isProc = false; return; }
                        
                        ropecon = ropeObj.GetComponent<Ropecontroller>();
                        
                    }

                    // Parked off-screen while it is being resized, then moved into place below.
                    ropeObj.transform.position = new Vector2(-10000, -10000);
                    ropeObj.transform.SetParent(this.gameObject.transform);
                    _monkeyObjController._ropeObj = ropeObj;
                    
                    // Captures the base scales once. Every later rope is scaled relative to these
                    // values.
                    if (ropeScaleY == 0)
                    {
                        ropeScaleY = ropecon._ropeObj.transform.localScale.y;
                        ropeScaleX = ropecon._ropeObj.transform.localScale.x;
                        ropeScale = ropecon._ropeObj.transform.localScale;
                        ropeSprScaleY = ropecon._ropeSpritObj.transform.localScale.y;
                        ropeSprScaleX = ropecon._ropeSpritObj.transform.localScale.x;
                        ropeSprScale = ropecon._ropeSpritObj.transform.localScale;
                    }

                    ropecon._ropeCenterPos = new Vector2((startPos.x + endPos.x) / 2, (startPos.y + endPos.y) / 2);
                    // The length sets the x scale and an inverse thickness factor clamped to
                    // 0.3–1. A length of 3 gives tmpScale 3.24 / 0.6474 ≈ 5.0 and thickness ≈ 0.6.
                    // A length of 1 gives ≈ 1.92, and the thickness of ≈ 1.57 is clamped to 1.
                    float tmpScale = (tmpLen + 0.24f) / 0.6474f;
                    float tmpConScale = 3 / (tmpScale);

                    if (tmpConScale > 1) tmpConScale = 1;
                    else if (tmpConScale < 0.3f) tmpConScale = 0.3f;

                    Vector3 scale = ropecon._ropeObj.transform.localScale;
                    scale.x = -tmpScale * ropeScaleX;
                    scale.y = ropeScaleY * tmpConScale;
                    ropecon._ropeObj.transform.localScale = scale;
                    scale = ropecon._ropeSpritObj.transform.localScale;
                    scale.x = -tmpScale * ropeSprScaleX;
                    // Ropes marked isNoRope keep a fixed sprite height of 0.5 instead of the
                    // thickness factor.
                    scale.y = ropecon.isNoRope ? 0.5f : ropeSprScaleY * tmpConScale;
                    ropecon._ropeSpritObj.transform.localScale = scale;

                    // With the start on the left, the angle lies between 90 and 180 degrees or
                    // between -90 and -180 degrees. The negative x scales above are paired with
                    // it.
                    float tmpRotateZ = getAngle(startPos, endPos);
                    _oldRotateZ = tmpRotateZ;
                    ropecon.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, tmpRotateZ));

                    ropecon._ropeRotateZ = tmpRotateZ;
                    ropecon._ropeScale = tmpLen;
                    ropeObj.transform.position = new Vector2(startPos.x, startPos.y);

                    // Places the end objects at z -0.1.
                    ropecon._leftObj.transform.position = new Vector3(startPos.x, startPos.y, -0.1f);
                    ropecon._rightObj.transform.position = new Vector3(endPos.x, endPos.y, -0.1f);

                    // The particle emitter is centred on the rope, and its shape is stretched to
                    // the rope's length.
                    ParticleSystem ropeEff = ropecon._eff;
                    if (ropeEff != null)
                    {
                        ropeEff.gameObject.transform.position = ropecon._ropeCenterPos;
                        Vector3 effScale = ropeEff.shape.scale;
                        effScale.x = tmpLen;
                        ParticleSystem.ShapeModule effShape = ropeEff.shape;
                        effShape.scale = effScale;
                    }

                    // On commit, the sprite starts visible only for isNoRope ropes. It is then
                    // turned on when both rope ends lie above a point 0.4 below the monkey, or
                    // when the rope crosses that short vertical segment.
                    if (isup)
                    {
                        ropecon._ropeSpritObj.SetActive(ropecon.isNoRope);
                        if (ropecon._ropeStatus == 0)
                        {
                            //跳起来的时候判断起始点是否穿过猴子的当前位置。
                            Vector3 monkeyPos = _monkeyObj.transform.position;
                            Vector3 monkeyEndPos = new Vector3(monkeyPos.x, monkeyPos.y - 0.4f);
                            if ((monkeyEndPos.y < startPos.y) && (monkeyEndPos.y < endPos.y))
                            {
                                ropecon._ropeSpritObj.SetActive(true);
                            }
                            else
                            {
                                if (find_crossPoint(startPos, endPos, monkeyPos, monkeyEndPos))
                                {
                                    ropecon._ropeSpritObj.SetActive(true);
                                }
                            }
                        }
                        else
                        {
                            // A rope already flagged with _ropeStatus skips the crossing test and
                            // has its flag cleared.
                            ropecon._ropeStatus = 0;
                        }
                    }
                    else
                    {
                        // Previews keep the sprite visible while dragging.
                        ropecon._ropeSpritObj.SetActive(true); //跳的时候处理
                    }

                    ropeObj.SetActive(true);
                }

                if (isup)
                {

                    ropeStartPos = startPos;
                    ropeEndPos = endPos;
                    _hasRopeStart = false;
                    // The first commit while the monkey is not jumping switches on its rigidbody
                    // simulation and hides the guide at the same moment.
                    if (_monkeyObjController._jumpStatus != 1)
                    {
                        if (!_monkeyObjController._rigid.simulated)
                        {
                            _monkeyObjController._rigid.simulated = true;
                            if (_fingerEff != null && _fingerEff.activeSelf)
                            {
                                _fingerEff.SetActive(false);
                            }
                        }
                    }
                }
            }

            if (isup)
            {
                //刷新一次绳子的显示
                if (_monkeyObjController._ropeObj != null)
                {
                    // A rope whose sprite stayed hidden and is not isNoRope shows its inner rope
                    // child instead. The colour is then refreshed.
                    Ropecontroller ropecon = _monkeyObjController._ropeObj.GetComponent<Ropecontroller>();
                    if (ropecon != null && !ropecon._ropeSpritObj.activeSelf && !ropecon.isNoRope)
                    {
                        ropecon._ropeObj.SetActive(true);
                    }
                    ropecon.setRopeColor();
                }
                 
                // Lua OnAddRope runs on every commit that reaches this point, including commits
                // where no rope object was built.
                doAddRope();
            }
            else
            {
                isProc = false;
                return;
            }

            isProc = false;
        }

        /// <summary>
        /// Calls the Lua OnMouseDown function with the screen point, the world point and the rope
        /// flag, in that argument order.
        /// </summary>
        private void doMouseDown(Vector2 mousePos, Vector2 worldPos, bool isrope = false)
        {
            if (LuaInterface.Lua.lua != null)
            {
                if (clickfunc == null)
                    clickfunc = LuaInterface.Lua.lua.GetFunction("OnMouseDown");

                if (clickfunc != null)
                {
                    clickfunc.BeginPCall();
                    clickfunc.Push(mousePos);
                    clickfunc.Push(worldPos);
                    clickfunc.Push(isrope);
                    clickfunc.PCall();
                    clickfunc.EndPCall();
                }
            }
        }

        /// <summary>
        /// Calls the Lua OnMouseMove function with the direction (0 end, 1 right, 2 left), then the
        /// swipe start and the last sample.
        /// </summary>
        private void doMouseMove(int dirType, Vector2 startPos, Vector2 endPos)
        {
            if (LuaInterface.Lua.lua != null)
            {
                if (movefunc == null)
                    movefunc = LuaInterface.Lua.lua.GetFunction("OnMouseMove");

                if (movefunc != null)
                {
                    movefunc.BeginPCall();
                    movefunc.Push(dirType);
                    movefunc.Push(startPos);
                    movefunc.Push(endPos);
                    movefunc.PCall();
                    movefunc.EndPCall();
                }
            }
        }

        private void doBackKey()
        {
            if (LuaInterface.Lua.lua != null)
            {
                if (movefunc == null)
                    movefunc = LuaInterface.Lua.lua.GetFunction("OnBackKey");

                if (movefunc != null)
                {
                    movefunc.BeginPCall();
                    movefunc.PCall();
                    movefunc.EndPCall();   
                }
            }
        }

        /// <summary>
        /// Calls the Lua OnAddRope function with no arguments after a rope commit.
        /// </summary>
        private void doAddRope()
        {
            if (LuaInterface.Lua.lua != null)
            {
                if (addRopefunc == null)
                    addRopefunc = LuaInterface.Lua.lua.GetFunction("OnAddRope");

                if (addRopefunc != null)
                {
                    addRopefunc.BeginPCall();
                    addRopefunc.PCall();
                    addRopefunc.EndPCall();
                }
            }
        }
    }
    /// <summary>
    /// Pairs a rope object with a time value. ropeList holds items of this type.
    /// </summary>
    class tempRope
    {
        public GameObject rope;
        public float times;
    }
}
