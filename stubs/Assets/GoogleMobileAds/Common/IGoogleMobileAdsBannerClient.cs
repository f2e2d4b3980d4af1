// Stand-in for the Google Mobile Ads SDK's banner client interface (what BannerView calls).
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    public interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
    }
}
