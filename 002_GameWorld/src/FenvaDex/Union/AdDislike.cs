/*
 * Wraps an Android Java ad object and forwards dislike-dialog calls to it by Java method name.
 * Instances are created only inside the assembly, from an existing AndroidJavaObject.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    ///  负反馈理由的对象，传入动态渲染广告的方法
    /// </summary>
    public sealed class AdDislike
    {
        private readonly AndroidJavaObject ad;

        internal AdDislike(AndroidJavaObject ad)
        {
            this.ad = ad;
        }

        /// <summary>
        /// 获取负反馈弹窗对象并调起弹窗
        /// </summary>
        public void ShowDislikeDialog()
        {
            this.ad.Call("showDislikeDialog");
        }

        /// <summary>
        /// 设置负反馈弹窗反馈选项后的交互回调
        /// </summary>
        /// <param name="listener">回调接口</param>
        public void SetDislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            // The listener is wrapped in a DislikeInteractionCallback, and that wrapper, not the
            // listener itself, is handed to the Java side.
            var callback = new DislikeInteractionCallback(listener);
            this.ad.Call("setDislikeInteractionCallback", callback);
        }
    }
}
