// Stand-in for the Google Mobile Ads SDK's BannerView: drives its platform client and raises its events.
namespace GoogleMobileAds.Api
{
    using System;
    using GoogleMobileAds.Common;

    public class BannerView : IAdListener
    {
        private IGoogleMobileAdsBannerClient client;

        /// <summary>
        /// Only AdFailedToLoad is ever raised here, through the listener; the real BannerView also
        /// raises the others as its ad loads, opens and closes.
        /// </summary>
        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null)
            {
                AdFailedToLoad(this, new AdFailedToLoadEventArgs() { Message = message });
            }
        }
    }
}
