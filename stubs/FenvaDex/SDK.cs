// Stand-in for the ad SDK's entry point (FenvaDex.Union.SDK): no ad service, answers arrive on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    public static class SDK
    {
        // Set by a test: non-zero makes every load answer OnError(LoadErrorCode, LoadErrorMessage).
        public static int LoadErrorCode;
        public static string LoadErrorMessage = "no ad";
        // Set by a test: a shown reward video reports OnVideoError instead of OnVideoComplete.
        public static bool VideoError;

        static readonly List<Action> pending = new List<Action>();
        static SdkDriver driver;

        public static AdNative CreateAdNative()
        {
            return new AdNative();
        }

        internal static void Post(Action answer)
        {
            if (driver == null)
            {
                // Answers waiting on a driver destroyed from outside (scene teardown) had nobody left to hear them.
                if (!ReferenceEquals(driver, null)) pending.Clear();
                GameObject go = new GameObject("[FenvaDex]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<SdkDriver>();
            }
            pending.Add(answer);
        }

        internal static void Deliver()
        {
            Action[] now = pending.ToArray();
            pending.Clear();
            foreach (Action a in now) a();
        }
    }

    sealed class SdkDriver : MonoBehaviour
    {
        void Update()
        {
            SDK.Deliver();
        }
    }

    public sealed class AdNative
    {
        internal AdNative()
        {
        }

        public void LoadExpressBannerAd(AdSlot slot, IExpressAdListener listener)
        {
            LoadExpress(slot, listener);
        }

        public void LoadExpressInterstitialAd(AdSlot slot, IExpressAdListener listener)
        {
            LoadExpress(slot, listener);
        }

        public void LoadRewardVideoAd(AdSlot slot, IRewardVideoAdListener listener)
        {
            int code = SDK.LoadErrorCode;
            string message = SDK.LoadErrorMessage;
            SDK.Post(() =>
            {
                if (code != 0) { listener.OnError(code, message); return; }
                listener.OnRewardVideoAdLoad(new RewardVideoAd(slot));
                listener.OnRewardVideoCached();
            });
        }

        static void LoadExpress(AdSlot slot, IExpressAdListener listener)
        {
            int code = SDK.LoadErrorCode;
            string message = SDK.LoadErrorMessage;
            SDK.Post(() =>
            {
                if (code != 0) { listener.OnError(code, message); return; }
                List<ExpressAd> ads = new List<ExpressAd>();
                for (int i = 0; i < Math.Max(1, slot.adCount); i++) ads.Add(new ExpressAd(slot));
                listener.OnExpressAdLoad(ads);
            });
        }
    }

    public sealed class AdSlot
    {
        internal string codeId, rewardName, userId, mediaExtra;
        internal float expressWidth, expressHeight;
        internal int imageWidth, imageHeight, adCount = 1, rewardAmount;
        internal bool supportDeepLink;
        internal AdOrientation orientation;

        public sealed class Builder
        {
            readonly AdSlot slot = new AdSlot();

            public Builder SetCodeId(string codeId) { slot.codeId = codeId; return this; }
            public Builder SetExpressViewAcceptedSize(float width, float height) { slot.expressWidth = width; slot.expressHeight = height; return this; }
            public Builder SetSupportDeepLink(bool support) { slot.supportDeepLink = support; return this; }
            public Builder SetImageAcceptedSize(int width, int height) { slot.imageWidth = width; slot.imageHeight = height; return this; }
            public Builder SetAdCount(int count) { slot.adCount = count; return this; }
            public Builder SetOrientation(AdOrientation orientation) { slot.orientation = orientation; return this; }
            public Builder SetRewardName(string name) { slot.rewardName = name; return this; }
            public Builder SetRewardAmount(int amount) { slot.rewardAmount = amount; return this; }
            public Builder SetUserID(string id) { slot.userId = id; return this; }
            public Builder SetMediaExtra(string extra) { slot.mediaExtra = extra; return this; }
            public AdSlot Build() { return slot; }
        }
    }
}
