using UnityEngine;

namespace CoreFoundation.Inputs
{
	/// <summary>
	/// One input event of InputManager: the finger or mouse button id, its screen positions and the
	/// real time it was created at.
	/// </summary>
	public class InputData
	{
        /// <summary>
        /// 手指或鼠标按键
        /// </summary>
        public int Id { get; private set; }
        /// <summary>
        /// 当前位置
        /// </summary>
        public Vector3 Current { get; private set; }
        /// <summary>
        /// 按下位置
        /// </summary>
        public Vector3 Start { get; private set; }
        /// <summary>
        /// 持续中（长按中、滑动中）
        /// </summary>
        public bool Ongoing { get; private set; }
        /// <summary>
        /// 创建时间（Time.realtimeSinceStartup）
        /// </summary>
        public float Time { get; private set; }

        /// <summary>
        /// Start is the current position when no press position is given.
        /// </summary>
        public InputData(int id, Vector3 current)
            : this(id, current, current, false)
        {
        }

        public InputData(int id, Vector3 current, Vector3 start)
            : this(id, current, start, false)
        {
        }

        public InputData(int id, Vector3 current, Vector3 start, bool ongoing)
        {
            Id = id;
            Current = current;
            Start = start;
            Ongoing = ongoing;
            Time = UnityEngine.Time.realtimeSinceStartup;
        }
	}
}
