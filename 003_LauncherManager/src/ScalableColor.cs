/*
 * Produces a color from one of four serialized sources chosen by type: a constant, a sample of
 * gradient1 at a position, a random sample of gradient1, or a random blend of gradient1 and
 * gradient2 at the same position. The Value property serves the constant and RandomInGradient
 * cases. GetValue(percentage) evaluates gradients through GetGradientColor, which remaps positions
 * above 1 according to mode, and falls back to Value for the other types. Writing Value switches
 * the source back to Constant.
 */
using System;
using UnityEngine;

using Random = UnityEngine.Random;

namespace LauncherManager
{
    /// <summary>
    /// 可伸缩颜色
    /// <para>可适用于数值，UI动画，特效颜色变换</para>
    /// </summary>
    [Serializable]
    public class ScalableColor : IScalableValue<Color>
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
            /// 渐变色
            /// </summary>
            Gradient,

            /// <summary>
            /// 渐变色范围内的随机颜色
            /// </summary>
            RandomInGradient,

            /// <summary>
            /// 渐变色1与渐变色2之间的随机颜色
            /// </summary>
            RandomBetweenTwoGradients
        }

        /// <summary>
        /// 当前值
        /// </summary>
        public Color Value
        {
            get
            {
                // Each read draws a new random position, so two consecutive reads usually differ,
                // and gradient1 must be assigned. For Gradient and RandomBetweenTwoGradients this
                // property returns the stored constant, not a gradient sample.
                if (type == SourceType.RandomInGradient)
                {
                    // 渐变色范围内的随机颜色
                    float t = Random.Range(0f, 1f);
                    return gradient1.Evaluate(t);
                }
                else
                {
                    return value;
                }
            }
            set
            {
                this.value = value;

                // Assigning a color turns any gradient source into a constant. The gradients stay
                // stored, so setting type back restores them.
                type = SourceType.Constant;
            }
        }
        object IValue.Value
        {
            get { return Value; }
            set
            {
                // The unboxing cast throws InvalidCastException when the object is not a Color.
                Value = (Color)value;
            }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        [SerializeField]
        public SourceType type = SourceType.Constant;

        /// <summary>
        /// 循环方式
        /// </summary>
        [SerializeField]
        public LoopMode mode = LoopMode.Clamp;

        /// <summary>
        /// 常数值
        /// </summary>
        [SerializeField]
        private Color value = Color.white;

        /// <summary>
        /// 渐变色1
        /// </summary>
        [SerializeField]
        private Gradient gradient1 = null;

        /// <summary>
        /// 渐变色2
        /// </summary>
        [SerializeField]
        private Gradient gradient2 = null;

        /// <summary>
        /// ScalableColor
        /// </summary>
        public ScalableColor() { }

        /// <summary>
        /// ScalableColor
        /// </summary>
        /// <param name="color"></param>
        public ScalableColor(Color color)
        {
            value = color;
            type = SourceType.Constant;
        }

        /// <summary>
        /// ScalableColor
        /// </summary>
        /// <param name="source"></param>
        public ScalableColor(ScalableColor source)
        {
            value = source.value;
            type = source.type;
            mode = source.mode;
            // Gradient is a reference type, so the copy shares both gradient objects with the
            // source, and editing one edits the other.
            gradient1 = source.gradient1;
            gradient2 = source.gradient2;
        }

        /// <summary>
        /// 获取当前百分比下的颜色值
        /// </summary>
        /// <param name="percentage"></param>
        /// <returns></returns>
        public Color GetValue(float percentage)
        {
            if (type == SourceType.Gradient)
            {
                return GetGradientColor(gradient1, percentage);
            }
            else if (type == SourceType.RandomBetweenTwoGradients)
            {
                // two gradient
                Color color1 = GetGradientColor(gradient1, percentage);
                // Both gradients are sampled at the same loop-adjusted position, then a random
                // point between the two colors is picked.
                Color color2 = GetGradientColor(gradient2, percentage);

                return GetRandomColor(color1, color2);
            }
            else
            {
                return Value;
            }
        }

        /// <summary> 
        /// 渐变色范围内的随机颜色
        /// </summary>
        /// <returns></returns>
        private Color GetRandomColor(Gradient gradient)
        {
            // gradient
            Color color = Color.white;
            float t = Random.Range(0f, 1f);
            // Uses a uniform random position in [0, 1] on the given gradient, like the
            // RandomInGradient branch of Value.
            color = gradient.Evaluate(t);
            return color;
        }

        /// <summary>
        /// 渐变色1与渐变色2之间的随机颜色
        /// </summary>
        /// <param name="color1"></param>
        /// <param name="color2"></param>
        /// <returns></returns>
        private Color GetRandomColor(Color color1, Color color2)
        {
            // color
            Color color = Color.white;
            float t = Random.Range(0f, 1f);
            // t is drawn from [0, 1] inclusive, so the result can equal either input color.
            color = Color.Lerp(color1, color2, t);
            return color;
        }

        /// <summary>
        /// Gradient处理,计算当前百分比下的颜色
        /// </summary>
        /// <param name="gradient"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private Color GetGradientColor(Gradient gradient, float t)
        {
            Color color = Color.white;
            // 计算当前时间在渐变过程的结果
            color = gradient.Evaluate(t);
            // Only positions above 1 are remapped. Negative positions reach Gradient.Evaluate
            // unchanged, and any mode not handled below keeps this first evaluation.
            if (t > 1)
            {
                // Past 1, Once shows the start color and Clamp shows the end color. Loop keeps the
                // fractional part, so 2.25 maps to 0.25 and whole numbers such as 2.0 map to 0,
                // the start.
                if (mode == LoopMode.Once)
                {
                    // once
                    color = gradient.Evaluate(0);
                }
                else if (mode == LoopMode.Loop)
                {
                    // loop，通过余数（百分比）处理
                    color = gradient.Evaluate((t % 1));
                }
                else if (mode == LoopMode.PingPong)
                {
                    // PingPong 根据奇偶性往返
                    int top = Mathf.CeilToInt(t);
                    int bottom = Mathf.FloorToInt(t);
                    // Example: t = 1.25 gives top 2 (even), so t = 0.75 on the way back. t = 2.25
                    // gives top 3 (odd), so t = 0.25 going forward. t = 2.0 gives top 2 and t = 0,
                    // the start.
                    if (top % 2 == 0)
                    {
                        t = top - t;
                    }
                    else
                    {
                        t = t - bottom;
                    }
                    color = gradient.Evaluate(t);
                }
                else if (mode == LoopMode.Clamp)
                {
                    // clamp
                    color = gradient.Evaluate(1);
                }
            }

            return color;
        }
    }
}
