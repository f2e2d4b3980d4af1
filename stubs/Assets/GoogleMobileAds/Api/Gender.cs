// Stand-in for the Google Mobile Ads SDK's Gender.
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Male
    }
}
