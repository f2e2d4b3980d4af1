// Stand-in for the Google Mobile Ads SDK's AdSize (only the smart banner size is used).
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }
}
