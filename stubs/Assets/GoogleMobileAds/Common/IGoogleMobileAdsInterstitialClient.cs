// Stand-in for the Google Mobile Ads SDK's interstitial client interface (what InterstitialAd calls).
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    public interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }
}
