/*
 * Produces a float from one of four serialized sources chosen by type: a constant, a curve scaled
 * into the min to max range, a random value between min and max, or a random value between two
 * curves, scaled the same way. Value covers the constant and random-range cases, and
 * GetValue(time) adds the curve cases. Assigning Value switches back to Constant.
 */
using System;
using UnityEngine;

using Random = UnityEngine.Random;

namespace LauncherManager
{
    /// <summary>
    /// 可伸缩浮点数值，支持最大及最小范围
    /// <para>可适用于数值，UI动画，特效数值动画</para>
    /// </summary>
    [Serializable]
    public class ScalableFloat : IScalableValue<float>
    {
        /// <summary>
        /// 数据类型
        /// </summary>
        public enum SourceType
        {
            /// <summary>
            /// 常数
            /// </summary>
            Constant,

            /// <summary>
            /// 曲线
            /// </summary>
            Curve,

            /// <summary>
            /// 在两个值之间的随机值
            /// </summary>
            RandomBetweenTwoValues,

            /// <summary>
            /// 在两个曲线之间的随机值
            /// </summary>
            RandomBetweenTwoCurves
        }

        /// <summary>
        /// 当前值
        /// </summary>
        public float Value
        {
            get
            {
                // Every read draws again, so a random-range source gives a new value each time.
                // For the curve types this property returns the stored constant.
                if (type == SourceType.RandomBetweenTwoValues)
                {
                    // 在两值（最大最小）之间的随机值.
                    return Random.Range(min, max);
                }
                else
                {
                    return value;
                }
            }
            set
            {
                this.value = value;

                // Assignment discards any curve or random source, though the curves and bounds
                // stay stored.
                type = SourceType.Constant;
            }
        }

        /// <summary>
        /// 最小值.
        /// </summary>
        public float Min
        {
            get { return min; }
            set { min = value; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public float Max
        {
            get { return max; }
            set { max = value; }
        }
        object IValue.Value
        {
            get { return Value; }
            set
            {
                // Unboxing throws InvalidCastException unless the object is a boxed float; a boxed
                // int also fails.
                Value = (float)value;
            }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        [SerializeField]
        public SourceType type = SourceType.Constant;

        /// <summary>
        /// 曲线1
        /// </summary>
        [SerializeField]
        private AnimationCurve curve1 = null;

        /// <summary>
        /// 曲线2
        /// </summary>
        [SerializeField]
        private AnimationCurve curve2 = null;

        /// <summary>
        /// 常数值
        /// </summary>
        [SerializeField]
        private float value = 0.0f;

        /// <summary>
        /// 最小值
        /// </summary>
        [SerializeField]
        private float min = 0.0f;

        /// <summary>
        /// 最大值
        /// </summary>
        [SerializeField]
        private float max = 1.0f;

        /// <summary>
        /// ScalableFloat
        /// </summary>
        public ScalableFloat() { }

        /// <summary>
        /// ScalableFloat
        /// </summary>
        /// <param name="value"></param>
        public ScalableFloat(float value)
        {
            // type keeps its field default, Constant.
            this.value = value;
        }

        /// <summary>
        /// ScalableFloat
        /// </summary>
        /// <param name="source"></param>
        public ScalableFloat(ScalableFloat source)
        {
            value = source.value;
            type = source.type;
            curve1 = source.curve1;
            // AnimationCurve is a reference type, so the copy shares both curves with the source.
            curve2 = source.curve2;
            min = source.min;
            max = source.max;
        }

        /// <summary>
        /// 获取当前时间点下的数值
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public float GetValue(float time)
        {
            if (type == SourceType.Curve)
            {
                // single curve
                if (curve1 == null)
                {
                    // A missing curve returns 0 rather than min.
                    return 0f;
                }
                // The curve value acts as a fraction of the range: min 2, max 10 and a curve value
                // of 0.5 give 2 + 8 × 0.5 = 6. Curve values outside 0..1 land outside the range.
                return min + (max - min) * curve1.Evaluate(time);
            }
            else if (type == SourceType.RandomBetweenTwoCurves)
            {
                // two curve
                if (curve1 == null || curve2 == null)
                {
                    return 0f;
                }
                float odds1 = curve1.Evaluate(time);
                float odds2 = curve2.Evaluate(time);
                // Picks a random fraction between the two curve samples, then scales it like the
                // single-curve case. Samples 0.2 and 0.6 with min 0 and max 100 give a value
                // between 20 and 60.
                float odds = Random.Range(odds1, odds2);
                return min + (max - min) * odds;
            }
            else
            {
                return Value;
            }
        }
    }
}
