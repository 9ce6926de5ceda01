// Stand-in for the ad SDK's ad objects (FenvaDex.Union): blank ads that report showing through their listeners.
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    public sealed class RewardVideoAd
    {
        readonly AdSlot slot;
        IRewardAdInteractionListener interaction;
        IAppDownloadListener download;

        internal RewardVideoAd(AdSlot slot)
        {
            this.slot = slot;
        }

        public void SetRewardAdInteractionListener(IRewardAdInteractionListener listener)
        {
            interaction = listener;
        }

        public void SetDownloadListener(IAppDownloadListener listener)
        {
            download = listener;
        }

        // Nobody watches: the video is reported shown and closed, and the reward is not verified.
        public void ShowRewardVideoAd()
        {
            IRewardAdInteractionListener l = interaction;
            bool error = SDK.VideoError;
            if (l == null) return;
            SDK.Post(() =>
            {
                l.OnAdShow();
                if (error) l.OnVideoError();
                else l.OnVideoComplete();
                l.OnRewardVerify(false, 0, slot.rewardName);
                l.OnAdClose();
            });
        }
    }

    public sealed class ExpressAd
    {
        static int nextHandle;
        internal readonly AdSlot slot;
        internal int slideIntervalTime;
        internal IAppDownloadListener download;
        public readonly int handle;

        internal ExpressAd(AdSlot slot)
        {
            this.slot = slot;
            handle = ++nextHandle;
            NativeAdManager.Instance().ads[handle] = this;
        }

        public void SetSlideIntervalTime(int intervalTime)
        {
            slideIntervalTime = intervalTime;
        }

        public void SetDownloadListener(IAppDownloadListener listener)
        {
            download = listener;
        }
    }

    public sealed class ExpressRewardVideoAd
    {
    }

    public sealed class FullScreenVideoAd
    {
    }

    public sealed class NativeAd
    {
    }

    public sealed class BannerAd
    {
    }

    public class FeedAd
    {
        internal readonly AndroidJavaObject ad;

        internal FeedAd(AndroidJavaObject ad)
        {
            this.ad = ad;
        }
    }

    // Handed to the Java side as the dislike dialog's callback; holds the C# listener.
    public sealed class DislikeInteractionCallback
    {
        internal readonly IDislikeInteractionListener listener;

        public DislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            this.listener = listener;
        }
    }

    // Shows express (banner, interstitial) ads by handle: render success and show, and an interstitial then closes.
    public sealed class NativeAdManager
    {
        static readonly NativeAdManager instance = new NativeAdManager();
        internal readonly Dictionary<int, ExpressAd> ads = new Dictionary<int, ExpressAd>();

        public static NativeAdManager Instance()
        {
            return instance;
        }

        public void ShowExpressBannerAd(AndroidJavaObject activity, int handle, IExpressAdInteractionListener listener, IDislikeInteractionListener dislikeListener)
        {
            Show(handle, listener, false);
        }

        public void ShowExpressInterstitialAd(AndroidJavaObject activity, int handle, IExpressAdInteractionListener listener)
        {
            Show(handle, listener, true);
        }

        public void DestoryExpressAd(int handle)
        {
            ads.Remove(handle);
        }

        void Show(int handle, IExpressAdInteractionListener listener, bool closes)
        {
            SDK.Post(() =>
            {
                ExpressAd ad;
                if (!ads.TryGetValue(handle, out ad)) { listener.OnAdViewRenderError(null, -1, "ad destroyed"); return; }
                listener.OnAdViewRenderSucc(ad, ad.slot.expressWidth, ad.slot.expressHeight);
                listener.OnAdShow(ad);
                if (closes) listener.OnAdClose(ad);
            });
        }
    }
}
