/*
 * Always returns the Android banner and interstitial clients with the caller's listener passed
 * through, so callers see them only through the common client interfaces.
 */
namespace GoogleMobileAds
{
    using UnityEngine;
    using Common;
    using Android;
   
    internal class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
            return new AndroidBannerClient(listener);
        }

        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
            return new AndroidInterstitialClient(listener);
        }
    }
}
