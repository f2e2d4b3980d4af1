// Stand-in for the Google Mobile Ads SDK's listener interface that the platform clients report to.
namespace GoogleMobileAds.Common
{
    public interface IAdListener
    {
        void FireAdFailedToLoad(string message);
    }
}
