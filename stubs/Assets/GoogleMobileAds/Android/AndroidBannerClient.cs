// Stand-in for the Google Mobile Ads SDK's Android banner client: no ad network here, so every load fails.
namespace GoogleMobileAds.Android
{
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;

    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;

        public AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            listener.FireAdFailedToLoad("No fill: no ad network here");
        }

        public void ShowBannerView()
        {
        }

        public void HideBannerView()
        {
        }
    }
}
