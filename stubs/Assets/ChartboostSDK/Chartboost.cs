// Stand-in for the Chartboost SDK's Chartboost: no ad network here, nothing is cached, every cache request fails.
namespace ChartboostSDK
{
    using System;
    using UnityEngine;

    public class Chartboost : MonoBehaviour
    {
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
        public static event Action<CBLocation> didDismissInterstitial;
        public static event Action<CBLocation> didCloseInterstitial;
        public static event Action<CBLocation> didClickInterstitial;
        public static event Action<CBLocation> didCacheInterstitial;
        public static event Action<CBLocation> didDisplayInterstitial;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;
        public static event Action<CBLocation> didClickRewardedVideo;
        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action<CBLocation> didDisplayRewardedVideo;

        /// <summary>
        /// The failure event fires at once, inside this call, whereas the real SDK requests an ad
        /// over the network and reports the result later.
        /// </summary>
        public static void cacheInterstitial(CBLocation location)
        {
            if (didFailToLoadInterstitial != null)
            {
                didFailToLoadInterstitial(location, CBImpressionError.NoAdFound);
            }
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return false;
        }

        /// <summary>
        /// Displays nothing and raises no event, unlike the real SDK, which shows the cached ad.
        /// </summary>
        public static void showInterstitial(CBLocation location)
        {
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            if (didFailToLoadRewardedVideo != null)
            {
                didFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound);
            }
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return false;
        }

        public static void showRewardedVideo(CBLocation location)
        {
        }
    }
}
