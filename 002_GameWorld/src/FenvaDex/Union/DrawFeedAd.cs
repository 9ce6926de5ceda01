/*
 * A FeedAd over the same Java ad object that adds one call, forwarding the interrupt-video setting
 * to the Java method setCanInterruptVideoPlay.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Ad
    /// </summary>
    public sealed class DrawFeedAd : FeedAd
    {
        /// <summary>
        /// The Java object goes to the FeedAd base, which exposes it as ad for the call below.
        /// </summary>
        internal DrawFeedAd(AndroidJavaObject ad) : base(ad)
        {
        }

        /// <summary>
        /// 设置视频是否可以在listview滑动中恢复播放，是否中断Draw广告视频播放
        /// 如果为true的话，只要在视图没有完全不可见的情况下就会恢复播放
        /// false的话必须在视图可见并且手指滑动停止的情况下才会恢复播放
        /// </summary>
        /// <param name="support">是否支持</param>
        public void SetCanInterruptVideoPlay(bool support)
        {
            this.ad.Call("setCanInterruptVideoPlay", support);
        }
    }
}
