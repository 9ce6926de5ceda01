/*
 * Loads and shows banner, interstitial and rewarded-video ads through the ad SDK, and reports
 * rewarded-video outcomes to a Lua function. Callers pass an integer ad type (0 banner, 1
 * interstitial, 5 rewarded video), which LoadAd and ShowAd map to an AdSlotType. LoadAd marks that
 * index in loadingList and starts an SDK load. The load's listener stores the ad in a controller
 * field and clears the mark, and ShowAd shows whatever that field holds or does nothing while it
 * is null. Rewarded-video callbacks enqueue actions on admobQueue under a lock, and Update drains
 * the queue so that OnAdsBack runs inside the component's frame update.
 */
using System;
using System.Collections.Generic;
using FenvaDex.Union;
using UnityEngine;
using LuaInterface;

namespace GameWorld.GameController
{

    [AddComponentMenu("OpenADcontroller")]
    public class OpenADcontroller : MonoBehaviour
    {
        /// <summary>
        /// Pending actions from SDK callbacks. Writers lock on the queue object itself, and Update
        /// takes the same lock for each dequeue.
        /// </summary>
        public Queue<Action> admobQueue = new Queue<Action>();

        private LuaFunction luafunc;
        private AdNative adNative;

        /// <summary>
        /// Slot code IDs that the three Load methods hand to the AdSlot builder.
        /// </summary>
        string Banner_ID = "945197449";
        string Interstitial_ID = "945197449";
        string Reward_ID = "945197435";

        #region AndroidMessage
        /// <summary>
        /// These codes are what OnAdsBack passes to Lua. RewardAdInteractionListener picks Rewarded
        /// or Closed on close, depending on whether the video completed, and picks Error on a
        /// playback error.
        /// </summary>
        public int Msg_Rewarded_Video_Rewarded = 5000;//当广告视频已播放完时
        public int Msg_Rewarded_Video_Closed = 5001;//当广告放弃播放时
        public int Msg_Rewarded_Video_Error = 5002;//当连网失败或者没有广告可取得时
        #endregion
        /// <summary>
        /// A non-null value means a rewarded video is loaded. CheckAdLoaded and ShowExpressRewardAd
        /// test it, RewardVideoAdListener sets it, and DisposeRewardAd clears it after the video
        /// closes.
        /// </summary>
        private RewardVideoAd rewardAd;
        private FullScreenVideoAd fullScreenVideoAd;
        private NativeAd bannerAd;
        private NativeAd intersititialAd;
        private AndroidJavaObject mBannerAd;
        private AndroidJavaObject mIntersititialAd;
        private AndroidJavaObject activity;
        private AndroidJavaObject mNativeAdManager;

        //模板渲染 feed模板原生广告（信息流）
        private ExpressAd mExpressFeedad;

        //模板渲染 Banner 横幅广告
        private ExpressAd mExpressBannerAd;

        //模板渲染 插屏广告
        private ExpressAd mExpressInterstitialAd;

        // 加载广告队列
        public bool[] loadingList = new bool[6];
        void Start()
        {
        }



        // Update is called once per frame
        void Update()
        {
            if (admobQueue != null)
            {
                // Count is re-read on every pass, so an action enqueued while the queue is
                // draining still runs in this same frame.
                while (admobQueue.Count > 0)
                {
                    Action action;
                    lock (admobQueue)
                    {
                        // Only the dequeue is locked. The action runs outside the lock, so a
                        // callback enqueueing meanwhile is not held up while the Lua call runs.
                        action = admobQueue.Dequeue();
                    }
                    action();
                }
            }
        }

        /// <summary>
        /// 创建广告对象
        /// </summary>
        private AdNative AdNative
        {
            get
            {
                // Created on the first Load call and reused for every later load.
                if (adNative == null)
                {
                    adNative = SDK.CreateAdNative();
                  
                }
                return adNative;

            }
        }


        /// <summary>
        /// Maps the integer type to a slot type: 0 is Banner, 1 is InteractionAd and 5 is
        /// RewardVideo. Any other value keeps the RewardVideo default, so 3, for example, is
        /// treated as a rewarded video.
        /// </summary>
        AdSlotType getAdType(int itype)
        {
            AdSlotType type = AdSlotType.RewardVideo;
            switch (itype)
            {
                case 0:
                    type = AdSlotType.Banner;
                    break;
                case 1:
                    type = AdSlotType.InteractionAd;
                    break;
                case 5:
                    type = AdSlotType.RewardVideo;
                    break;
            }
            return type;
        }
        //type
        //banner broadcast:0
        //激励视频= rewardvideo:5
        //中插屏= full_screen:1

        public int getAdiType(AdSlotType type) {
            // The inverse of getAdType for the three handled slot types. Any other AdSlotType
            // yields 0, the banner index.
            int itype = 0;
            switch (type)
            {
                case AdSlotType.Banner:
                    itype = 0;
                    break;
                case AdSlotType.InteractionAd:
                    itype = 1;
                    break;
                case AdSlotType.RewardVideo:
                    itype = 5;
                    break;
               
            }
            return itype;
        }


        /// <summary>
        /// An ad counts as loaded when its field is non-null. The load listeners set these fields,
        /// and the Dispose methods or the dislike callback clear them. For banners the check reads
        /// mExpressBannerAd, not mBannerAd.
        /// </summary>
        public bool CheckAdLoaded(int itype)
        {
            bool bloaded = false;
            AdSlotType type = getAdType(itype);
            switch (type)
            {
                case AdSlotType.Banner:
                    bloaded = (mExpressBannerAd != null);
                    break;
                case AdSlotType.InteractionAd:
                    bloaded = (mExpressInterstitialAd != null);
                    break;
                case AdSlotType.RewardVideo:
                    bloaded = (rewardAd != null);
                    break;
               
            }
            return bloaded;
        }



        /// <summary>
        /// Called only from actions queued on admobQueue, so it runs inside Update. The Lua
        /// function is looked up once and cached in luafunc. If there is no Lua state, or luafunc
        /// is still null after the lookup, nothing is sent and the lookup is tried again on the
        /// next call.
        /// </summary>
        void OnAdsBack(int iCode)
        {
            //如果是现场看到广告获得奖励则发送感谢消息:5000
            if (Lua.lua != null)
            {
                if (luafunc == null)
                {
                    luafunc = Lua.lua.GetFunction("OnAdsBack", true);
                }
                if (luafunc != null)
                {
                    // The code is pushed as the single argument between BeginPCall and PCall, and
                    // EndPCall completes the call.
                    luafunc.BeginPCall();
                    luafunc.Push(iCode);
                    luafunc.PCall();
                    luafunc.EndPCall();
                }
            }

        }



        /// <summary>
        /// 加载广告
        /// </summary>
        /// <param name="type"></param>
        public void LoadAd(int itype = -1, AdSlotType type = AdSlotType.RewardVideo)
        {
            // Either argument can choose the type. With itype -1 the index comes from type;
            // otherwise type comes from itype and the passed type is ignored. For example,
            // LoadAd(-1, AdSlotType.RewardVideo) gives itype 5, and LoadAd(0) gives Banner.
            if (itype == -1)
            {
                itype = this.getAdiType(type);
            }
            else
            {
                type = this.getAdType(itype);
            }


            // The load is skipped if the ad is already held or a load for the same index is still
            // pending. loadingList[itype] is that pending flag, and itype indexes it directly, so
            // it has to lie within the six entries.
            if (CheckAdLoaded(itype))
            {
                Debug.Log("穿山甲广告已经加载 ============1============ " + itype);
                return;
            }
            else if (loadingList[itype])
            {
                Debug.Log("穿山甲广告正在加载 ==============2================ " + itype);
                return;

            }
            Debug.Log("穿山甲广告正在加载 ===============3============== " + itype);
            switch (type)
            {
                // Each flag is set before the SDK request starts, so a second LoadAd during the
                // request returns early. The listener's load or error callback clears it again.
                case AdSlotType.Banner:
                    loadingList[itype] = true;
                    LoadExpressBannerAd();
                    break;
                case AdSlotType.InteractionAd:
                    loadingList[itype] = true;

                    LoadExpressInterstitialAd();
                    break;
                case AdSlotType.RewardVideo:
                    loadingList[itype] = true;
                    LoadExpressRewardAd();
                    break;
            }
        }

        //模板Banner 广告
        public void LoadExpressBannerAd()
        {

            AdSlot slot = new AdSlot.Builder()
                .SetCodeId(Banner_ID)
                .SetExpressViewAcceptedSize(640, 100)
                .SetSupportDeepLink(true)
                .SetImageAcceptedSize(1080, 1920)
                .SetAdCount(1)
                .SetOrientation(AdOrientation.Horizontal)
                .Build();
            // Listener index 1 makes ExpressAdListener store the loaded ad in mExpressBannerAd.
            this.AdNative.LoadExpressBannerAd(slot, new ExpressAdListener(this, 1,AdSlotType.Banner));
        }

        //模板插屏广告
        public void LoadExpressInterstitialAd()
        {

             
           AdSlot slot = new AdSlot.Builder()
                   .SetCodeId(Interstitial_ID)
                   .SetExpressViewAcceptedSize(350, 0)
                   .SetSupportDeepLink(true)
                   .SetAdCount(1)
                   .SetImageAcceptedSize(1080, 1920)
                   .Build();
            // Listener index 2 makes OnExpressAdLoad store the result in mExpressInterstitialAd.
            this.AdNative.LoadExpressInterstitialAd(slot, new ExpressAdListener(this, 2,AdSlotType.InteractionAd));
        }

        //模板激励广告
        public void LoadExpressRewardAd()
        {
          

            AdSlot slot = new AdSlot.Builder()
                    .SetCodeId(Reward_ID)
                    .SetSupportDeepLink(true)
                    .SetImageAcceptedSize(1080, 1920)
                    .SetRewardName("金币")
                    .SetRewardAmount(3)
                    .SetUserID("user123")
                    .SetMediaExtra("media_extra")
                    .SetOrientation(AdOrientation.Vertical)
                    .Build();
            // RewardVideoAdListener sets rewardAd and attaches the interaction listener that later
            // reports the outcome to Lua.
            this.AdNative.LoadRewardVideoAd(slot, new RewardVideoAdListener(this,AdSlotType.RewardVideo));
        }


        /// <summary>
        /// 展示广告
        /// </summary>
        /// <param name="type"></param>
        public void ShowAd(int itype)
        {
            // Uses the same integer mapping as LoadAd. Each Show method returns without effect
            // until a matching load has completed.
            AdSlotType type = getAdType(itype);
            switch (type)
            {
                case AdSlotType.Banner:
                    ShowExpressBannerAd();
                    break;
                case AdSlotType.InteractionAd:
                    ShowExpressInterstitialAd();
                    break;
                case AdSlotType.RewardVideo:
                    ShowExpressRewardAd();
                    break;
            }
        }

        //渲染激励训激励视频
        public void ShowExpressRewardAd()
        {
            if (rewardAd == null)
            {
                return;
            }
            else
            {
                // When this video closes, OnAdClose clears rewardAd and requests the next video.
                rewardAd.ShowRewardVideoAd();
            }
        }

        //展示ExpressBanner广告
        public void ShowExpressBannerAd()
        {
            // The listeners are built with index 1, so a dislike choice destroys mExpressBannerAd.
            // The ad is shown through its native handle on the current activity.
            if (mExpressBannerAd == null)
                return;
            // Sets the banner's slide interval to 30 * 1000 = 30000 before it is shown.
            mExpressBannerAd.SetSlideIntervalTime(30 * 1000);
            ExpressAdInteractionListener expressAdInteractionListener = new ExpressAdInteractionListener(this,1,AdSlotType.Banner);
            ExpressAdDislikeCallback expressAdDislikeCallback = new ExpressAdDislikeCallback(this,1,AdSlotType.Banner);
            mExpressBannerAd.SetDownloadListener(new AppDownloadListener(this));
            NativeAdManager.Instance().ShowExpressBannerAd(GetActivity(), mExpressBannerAd.handle, expressAdInteractionListener, expressAdDislikeCallback);
        }

        //获取android的context
        public AndroidJavaObject GetActivity()
        {
            // The UnityPlayer currentActivity is looked up once and cached in activity, a field
            // that GetNativeAdManager also fills.
            if (activity == null)
            {
                var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return activity;
        }

        //展示ExpressInterstitial广告
        public void ShowExpressInterstitialAd()
        {
            if (mExpressInterstitialAd == null)
                return;
            // This interaction listener only logs. The interstitial stays in
            // mExpressInterstitialAd until DisposeIntersititialAd destroys it.
            ExpressAdInteractionListener expressAdInteractionListener = new ExpressAdInteractionListener(this,1,AdSlotType.InteractionAd);
            mExpressInterstitialAd.SetDownloadListener(new AppDownloadListener(this));
            NativeAdManager.Instance().ShowExpressInterstitialAd(GetActivity(), mExpressInterstitialAd.handle, expressAdInteractionListener);
        }

        //获取AndroidJavaObject对象
        public AndroidJavaObject GetNativeAdManager()
        {
            // The manager is cached after the first call. activity is filled in here too, but the
            // static getNativeAdManager call does not take it.
            if (mNativeAdManager != null)
            {
                return mNativeAdManager;
            }
            if (activity == null)
            {
                var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }

            AndroidJavaClass nativeAdManagerSDK = new AndroidJavaClass("com.fenvadex.android.NativeAdManager");
            mNativeAdManager = nativeAdManagerSDK.CallStatic<AndroidJavaObject>("getNativeAdManager");
            return mNativeAdManager;
        }

        /// <summary>
        /// Only drops the reference. That makes CheckAdLoaded(5) false, so LoadAd can request a new
        /// video.
        /// </summary>
        public void DisposeRewardAd()
        {
            if (rewardAd != null)
            {
                rewardAd = null;
            }
        }

        /// <summary>
        /// Destroys the native express interstitial through its handle before clearing the field.
        /// mIntersititialAd is only set to null.
        /// </summary>
        public void DisposeIntersititialAd()
        {
            if (mIntersititialAd != null)
            {
                mIntersititialAd = null;
            }
            if (mExpressInterstitialAd != null)
            {
                NativeAdManager.Instance().DestoryExpressAd(mExpressInterstitialAd.handle);
                mExpressInterstitialAd = null;
            }
        }

        /// <summary>
        /// Clears both banner references without calling DestoryExpressAd, unlike the interstitial
        /// disposal and the dislike callback.
        /// </summary>
        public void DisposeNativeNannerAd()
        {
            if (mBannerAd != null)
            {
                mBannerAd = null;
            }
            if (mExpressBannerAd != null)
            {
                mExpressBannerAd = null;
            }
        }

        /// <summary>
        /// Load callback for express ads. type chooses the controller field (0 feed, 1 banner, 2
        /// interstitial). iadtype comes from the slot type and is the loadingList index cleared on
        /// both success and error.
        /// </summary>
        private class ExpressAdListener : IExpressAdListener
        {
            private OpenADcontroller adcrl;
            private AdSlotType adtype;
            private int iadtype;
            private int type = -1;
            public ExpressAdListener(OpenADcontroller crl, int type,AdSlotType adtype)
            {
                adcrl = crl;
                this.type = type;
                this.adtype = adtype;
                iadtype = adcrl.getAdiType(adtype);
            }

            public void OnError(int code, string message)
            {
                Debug.Log("穿山甲广告出错 ========= " + adtype + " =========  " + message);
                adcrl.loadingList[iadtype] = false;
            }

            public void OnExpressAdLoad(List<ExpressAd> ads)
            {
                Debug.Log("穿山甲广告 OnExpressAdLoad ========= " + iadtype);
                // Only the first ad in the list is kept. With an empty list no field is set, but
                // the pending flag is still cleared, so a later LoadAd can try again.
                var enumerator = ads.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    switch (type)
                    {
                        case 0:
                            adcrl.mExpressFeedad = enumerator.Current;
                            break;
                        case 1:
                            adcrl.mExpressBannerAd = enumerator.Current;
                            break;
                        case 2:
                            adcrl.mExpressInterstitialAd = enumerator.Current;
                            break;
                    }
                }
                adcrl.loadingList[iadtype] = false;
            }
        }

        //模板渲染 banner 或者 interstitialexpress 展示和交互回调
        private class ExpressAdInteractionListener : IExpressAdInteractionListener
        {
            private OpenADcontroller adcrl;
            private AdSlotType adtype;
            private int iadtype;
            private int type = -1;
            public ExpressAdInteractionListener(OpenADcontroller crl, int type ,AdSlotType adtype)
            {
                adcrl = crl;
                this.type = type;
                this.adtype = adtype;
                iadtype = adcrl.getAdiType(adtype); 
            }


            /// <summary>
            /// Every callback in this listener only logs the loadingList index, and none of them
            /// changes controller state.
            /// </summary>
            public void OnAdClicked(ExpressAd ad)
            {
                Debug.Log("穿山甲广告 express OnAdClicked,type: ========= " + iadtype);
            }

            public void OnAdShow(ExpressAd ad)
            {
                Debug.Log("穿山甲广告 express OnAdShow,type: ========= " + iadtype);
            }
            public void OnAdViewRenderError(ExpressAd ad, int code, string message)
            {
                Debug.Log("穿山甲广告 express OnAdViewRenderError,type: ========= " + iadtype);
            }
            public void OnAdViewRenderSucc(ExpressAd ad, float width, float height)
            {
                Debug.Log("穿山甲广告 express OnAdViewRenderSucc,type: ========= " + iadtype);
            }
            public void OnAdClose(ExpressAd ad)
            {
                Debug.Log("穿山甲广告 express OnAdClose,type: ========= " + iadtype );
            }
        }
        /// <summary>
        /// On load it attaches the reward interaction and download listeners, stores the ad in
        /// rewardAd and clears the pending flag. OnError clears the flag only.
        /// </summary>
        private class ExpressRewardVideoAdListener : IRewardVideoAdListener
        {
            private OpenADcontroller adcrl;
            private AdSlotType adtype;
            private int iadtype;
            public ExpressRewardVideoAdListener(OpenADcontroller crl, AdSlotType adtype)
            {
                adcrl = crl;
                this.adtype = adtype;
                iadtype = adcrl.getAdiType(adtype);
            }
            public void OnError(int code, string message)
            {
                Debug.LogError("穿山甲激励视频 error ==========================" + message);
                adcrl.loadingList[iadtype] = false;
            }
            public void OnRewardVideoAdLoad(RewardVideoAd ad)
            {
                Debug.Log("穿山甲激励视频 OnRewardVideoAdLoad ===================== ");
                ad.SetRewardAdInteractionListener(new RewardAdInteractionListener(this.adcrl));
                ad.SetDownloadListener(new AppDownloadListener(this.adcrl));
                adcrl.rewardAd = ad;
                adcrl.loadingList[iadtype] = false;
            }

            public void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad)
            {
            }

            public void OnRewardVideoCached()
            {
                Debug.Log("穿山甲激励视频 OnExpressRewardVideoCached =================== ");
            }
        }

        //取消喜好点击的回调
        private class ExpressAdDislikeCallback : IDislikeInteractionListener
        {
            private OpenADcontroller adcrl;
            private AdSlotType adtype;
            private int iadtype;
            private int type = -1;
            public ExpressAdDislikeCallback(OpenADcontroller crl, int type, AdSlotType adtype)
            {
                adcrl = crl;
                this.adtype = adtype;
                iadtype = adcrl.getAdiType(adtype);
                this.type = type;
            }

            public void OnCancel()
            {
                Debug.Log("express dislike OnCancel");
            }

            /// <summary>
            /// When the user picks a dislike reason, index 0 or 1 destroys the feed or banner ad
            /// through its handle and clears its field. For a banner, CheckAdLoaded(0) then turns
            /// false and the next LoadAd(0) loads a fresh ad. Other indexes do nothing.
            /// </summary>
            public void OnSelected(int index, string reason)
            {
                Debug.Log("express dislike OnSelected:" + reason);
                switch (type)
                {
                    case 0:

                        if (adcrl.mExpressFeedad != null)
                        {
                            NativeAdManager.Instance().DestoryExpressAd(adcrl.mExpressFeedad.handle);

                            adcrl.mExpressFeedad = null;
                        }
                        break;
                    case 1:

                        if (adcrl.mExpressBannerAd != null)
                        {
                            NativeAdManager.Instance().DestoryExpressAd(adcrl.mExpressBannerAd.handle);

                            adcrl.mExpressBannerAd = null;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Load callback used by LoadExpressRewardAd, with iadtype 5. On error only the flag is
        /// cleared, so rewardAd stays null and the next LoadAd starts a new request.
        /// </summary>
        private class RewardVideoAdListener : IRewardVideoAdListener

        {
            private OpenADcontroller adcrl;
            private AdSlotType adtype;

            private int iadtype;
            public RewardVideoAdListener(OpenADcontroller crl, AdSlotType type)
            {
                adcrl = crl;
                adtype = type;
                iadtype = adcrl.getAdiType(type);
            }
            public void OnError(int code, string message)
            {
                Debug.Log("穿山甲激励视频广告出错 ==================  " + message);
                adcrl.loadingList[iadtype] =false;
            }
            public void OnRewardVideoAdLoad(RewardVideoAd ad)
            {
                Debug.Log("穿山甲激励视频加载完成 ============= " + adtype + " =============== ");
                // Both listeners are attached before the ad is published in rewardAd, and
                // loadingList[5] is cleared only after that.
                ad.SetRewardAdInteractionListener(new RewardAdInteractionListener(this.adcrl));
                ad.SetDownloadListener(new AppDownloadListener(this.adcrl));

                adcrl.rewardAd = ad;
                adcrl.loadingList[iadtype] = false;
            }

            public void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad)
            {
            }

            public void OnRewardVideoCached()
            {
                Debug.Log("穿山甲激励视频广告 =========OnRewardVideoCached=========  ");
            }
        }

        private class RewardAdInteractionListener : IRewardAdInteractionListener
        {

            /// <summary>
            /// One instance is created per loaded video, so completed starts out false for each new
            /// ad.
            /// </summary>
            private OpenADcontroller adcrl;
            // Set once the video has played to its end; closing it before then sends the closed code.
            private bool completed;
            public RewardAdInteractionListener(OpenADcontroller crl)
            {
                adcrl = crl;
            }
            public void OnAdShow()
            {
                Debug.Log("穿山甲激励视频 show ===============================");
            }

            public void OnAdVideoBarClick()
            {
                Debug.Log("穿山甲激励视频 click ==============================");
            }

            public void OnAdClose()
            {
                Debug.Log("穿山甲激励视频 close =============================");
                // Disposal has to come before LoadAd. With rewardAd still set, CheckAdLoaded(5)
                // would return true and the reload would be skipped.
                adcrl.DisposeRewardAd();
                //关闭后预先开启下一个广告块
                adcrl.LoadAd(-1, AdSlotType.RewardVideo);
                //视频关闭“感谢”
                int code = completed ? adcrl.Msg_Rewarded_Video_Rewarded : adcrl.Msg_Rewarded_Video_Closed;
                // The code is chosen now and reaches Lua on the next Update through admobQueue.
                // For example, OnVideoComplete followed by OnAdClose sends 5000, while a close
                // without completion sends 5001.
                lock (adcrl.admobQueue)
                {
                    adcrl.admobQueue.Enqueue(() => {

                        adcrl.OnAdsBack(code);
                    });
                }
            }

            public void OnVideoComplete()
            {
                Debug.Log("穿山甲激励视频 complete ============================");
                completed = true;
            }

            public void OnVideoError()
            {
                Debug.LogError("穿山甲激励视频 error ==========================");
                // Queues code 5002 without clearing rewardAd and without starting a new load.
                lock (adcrl.admobQueue)
                {
                    adcrl.admobQueue.Enqueue(() => {
                        adcrl.OnAdsBack(adcrl.Msg_Rewarded_Video_Error);
                    });
                }
            }

            public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
            {
                // The verification result is only logged. The outcome sent to Lua depends on
                // completed alone.
                Debug.Log("verify:" + rewardVerify + " amount:" + rewardAmount + " name:" + rewardName);
            }
        }


        /// <summary>
        /// Download-progress callbacks attached to loaded ads, each of which only logs.
        /// </summary>
        private class AppDownloadListener : IAppDownloadListener
        {
            private OpenADcontroller adcrl;
            public AppDownloadListener(OpenADcontroller crl)
            {
                adcrl = crl;
            }

            public void OnIdle()
            {
            }

            public void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName)
            {
                Debug.Log("下载中，点击下载区域暂停 ================== ");
            }

            public void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName)
            {
                Debug.Log("下载暂停，点击下载区域继续 ===================== ");
            }

            public void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName)
            {
                Debug.Log("下载失败，点击下载区域重新下载 ============================= ");
            }

            public void OnDownloadFinished(long totalBytes, string fileName, string appName)
            {
                Debug.Log("下载完成，点击下载区域重新下载 ================================== ");
            }

            public void OnInstalled(string fileName, string appName)
            {
                Debug.Log("安装完成，点击下载区域打开 =============================== ");
            }
        }
    }
}
