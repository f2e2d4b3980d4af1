// Stand-in for the Google Mobile Ads SDK's AdPosition.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Bottom
    }
}
