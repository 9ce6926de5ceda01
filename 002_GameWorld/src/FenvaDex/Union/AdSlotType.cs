/*
 * Numbers eight ad slot kinds explicitly from 0 to 7, from Banner through DrawFeed.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    public enum AdSlotType
    {
        Banner = 0,
        InteractionAd = 1,
        Splash = 2,
        CachedSplash = 3,
        Feed = 4,
        RewardVideo = 5,
        FullScreenVideo = 6,
        DrawFeed = 7
    }
}
