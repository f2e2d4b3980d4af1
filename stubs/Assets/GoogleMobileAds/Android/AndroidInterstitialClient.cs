// Stand-in for the Google Mobile Ads SDK's Android interstitial client: no ad network here, so every load fails.
namespace GoogleMobileAds.Android
{
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;

    internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;

        public AndroidInterstitialClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            listener.FireAdFailedToLoad("No fill: no ad network here");
        }

        public bool IsLoaded()
        {
            return false;
        }

        public void ShowInterstitial()
        {
        }

        public void DestroyInterstitial()
        {
        }
    }
}
