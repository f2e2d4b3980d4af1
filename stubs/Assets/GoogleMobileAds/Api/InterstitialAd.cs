// Stand-in for the Google Mobile Ads SDK's InterstitialAd: drives its platform client and raises its events.
namespace GoogleMobileAds.Api
{
    using System;
    using GoogleMobileAds.Common;

    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        /// <summary>
        /// Only AdFailedToLoad is raised here, from the client's LoadAd; the real InterstitialAd
        /// also raises AdLoaded, AdOpened and AdClosed as its ad changes state.
        /// </summary>
        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public InterstitialAd(string adUnitId)
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        public void Destroy()
        {
            client.DestroyInterstitial();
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
