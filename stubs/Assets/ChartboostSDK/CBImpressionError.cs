// Stand-in for the Chartboost SDK's CBImpressionError.
namespace ChartboostSDK
{
    public enum CBImpressionError
    {
        NoAdFound
    }
}
