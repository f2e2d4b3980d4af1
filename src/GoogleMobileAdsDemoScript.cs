using UnityEngine;
using System.Collections;

using GoogleMobileAds.Api;
using ChartboostSDK;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private InterstitialAd interstitialVideo;
    private static GoogleMobileAdsDemoScript instance = null;
    void Start()
    {
        Request_ChartBoostInt();

        Request_ChartBoostVideo();
        RequestBanner();
        RequestInterstitial();
        RequestInterstitialVideo();
    }

    public static GoogleMobileAdsDemoScript Instance { get { return instance; } }
    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    
    }
    public void showB()
    {
        bannerView.Show();
    }
    public void HideBannerAds()
    {
        bannerView.Hide();
    }
    public void showI()
    {
        ShowInterstitial();
    }
    public void showIV()
    {
        ShowInterstitialVideo();
        if (!this.interstitialVideo.IsLoaded() && !Chartboost.hasInterstitial(CBLocation.HomeScreen))
            showCV();
    }
    public void showCV()
    {
        ShowChartBoostVideo();
    }
    void RequestInterstitialVideo()
    {
        #if UNITY_EDITOR
        string adUnitId = "unused";
        #elif UNITY_ANDROID
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        #elif UNITY_IPHONE
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        // Initialize an InterstitialAd.
        this.interstitialVideo = new InterstitialAd(adUnitId);

        // Register for ad events.
        this.interstitialVideo.AdLoaded += HandleInterstitialLoaded;
        this.interstitialVideo.AdFailedToLoad += HandleInterstitialFailedToLoad;
        this.interstitialVideo.AdOpened += HandleInterstitialOpened;
        this.interstitialVideo.AdClosing += HandleInterstitialClosing;
        this.interstitialVideo.AdClosed += HandleInterstitialClosed;
        this.interstitialVideo.AdLeftApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        this.interstitialVideo.LoadAd(createAdRequest());
    }
    private void RequestBanner()
    {
        #if UNITY_EDITOR
        string adUnitId = "unused";
        #elif UNITY_ANDROID
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        #elif UNITY_IPHONE
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        this.bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Register for ad events.
        this.bannerView.AdLoaded += HandleAdLoaded;
        this.bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        this.bannerView.AdOpened += HandleAdOpened;
        this.bannerView.AdClosing += HandleAdClosing;
        this.bannerView.AdClosed += HandleAdClosed;
        this.bannerView.AdLeftApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }
    private void RequestInterstitial()
    {
        #if UNITY_EDITOR
        string adUnitId = "unused";
        #elif UNITY_ANDROID
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        #elif UNITY_IPHONE
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        #else
        string adUnitId = "unexpected_platform";
        #endif

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        this.interstitial.AdLoaded += HandleInterstitialLoaded;
        this.interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        this.interstitial.AdOpened += HandleInterstitialOpened;
        this.interstitial.AdClosing += HandleInterstitialClosing;
        this.interstitial.AdClosed += HandleInterstitialClosed;
        this.interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        this.interstitial.LoadAd(createAdRequest());
    }
    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new System.DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
    }
    void ShowInterstitial()
    {
        StartCoroutine(addIntertioal());
    }
    IEnumerator addIntertioal()
    {
        yield return new WaitForSeconds(.2f);
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
            yield break;
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
            Request_GoogleADS();
        }


        if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
        {
            Chartboost.showInterstitial(CBLocation.HomeScreen);
        }
        else
        {
            Request_ChartBoostInt();
        }
    }
    void ShowInterstitialVideo()
    {
        StartCoroutine(addIntertioalVideo());
    }
    IEnumerator addIntertioalVideo()
    {
        yield return new WaitForSeconds(.2f);
        if (this.interstitialVideo.IsLoaded())
        {
            this.interstitialVideo.Show();
            yield break;
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
            Request_GoogleADS();
        }


        if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
        {
            Chartboost.showInterstitial(CBLocation.HomeScreen);
        }
        else
        {
            Request_ChartBoostInt();
        }
    }
    void ShowChartBoostVideo()
    {
        StartCoroutine(addChartBoostVideo());
    }
    IEnumerator addChartBoostVideo()
    {
        yield return new WaitForSeconds(.2f);
        if (Chartboost.hasRewardedVideo(CBLocation.HomeScreen))
        {
            Chartboost.showRewardedVideo(CBLocation.HomeScreen);
        }
        else
        {
            Request_ChartBoostVideo();
        }
    }
    #region Banner callback handlers

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
               + args.Message);
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        AudioListener.volume = 0.0f;

        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        AudioListener.volume = 1.0f;
        MonoBehaviour.print("HandleInterstitialClosing event received");
        StartCoroutine(reloadInterstitial(sender));
    }

    private IEnumerator reloadInterstitial(object sender)
    {
        yield return null;
        if (sender == this.interstitial)
        {
            interstitial.Destroy();
            RequestInterstitial();
        }
        else if (sender == this.interstitialVideo)
        {
            interstitialVideo.Destroy();
            RequestInterstitialVideo();
        }
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion
    void OnEnable()
    {
        SetupDelegates();
    }

    void SetupDelegates()
    {
        // Listen to all impression-related events
        Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial += didDismissInterstitial;
        Chartboost.didCloseInterstitial += didCloseInterstitial;
        Chartboost.didClickInterstitial += didClickInterstitial;
        Chartboost.didCacheInterstitial += didCacheInterstitial;
        Chartboost.didDisplayInterstitial += didDisplayInterstitial;
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo += didShouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
    }



    void OnDisable()
    {
        // Remove event handlers
        Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial -= didDismissInterstitial;
        Chartboost.didCloseInterstitial -= didCloseInterstitial;
        Chartboost.didClickInterstitial -= didClickInterstitial;
        Chartboost.didCacheInterstitial -= didCacheInterstitial;
        Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
        Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo -= didShouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
    }


    #region ChartBoost Listeners

    void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
    {
        MonoBehaviour.print(string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
    }

    void didDismissInterstitial(CBLocation location)
    {
        MonoBehaviour.print("didDismissInterstitial: " + location);
    }

    void didCloseInterstitial(CBLocation location)
    {
        MonoBehaviour.print("didCloseInterstitial: " + location);

        Request_ChartBoostInt();

    }

    void didClickInterstitial(CBLocation location)
    {
        MonoBehaviour.print("didClickInterstitial: " + location);
    }

    void didCacheInterstitial(CBLocation location)
    {
        MonoBehaviour.print("didCacheInterstitial: " + location);
    }

    void didDisplayInterstitial(CBLocation location)
    {
        MonoBehaviour.print("didDisplayInterstitial: " + location);
    }

    void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));

    }

    void didDismissRewardedVideo(CBLocation location)
    {
        Debug.Log("didDismissRewardedVideo: " + location);

    }

    void didCloseRewardedVideo(CBLocation location)
    {
        Debug.Log("didCloseRewardedVideo: " + location);
        Request_ChartBoostVideo();

    }

    void didClickRewardedVideo(CBLocation location)
    {
        Debug.Log("didClickRewardedVideo: " + location);
    }

    void didCacheRewardedVideo(CBLocation location)
    {
        Debug.Log("didCacheRewardedVideo: " + location);
    }

    bool didShouldDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("shouldDisplayRewardedVideo: " + location);
        return true;
    }

    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        Debug.Log(string.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
    }

    void didDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("didDisplayRewardedVideo: " + location);
    }
    #endregion

    public void Request_GoogleADS()
    {
        if (!interstitial.IsLoaded())
        {
            interstitial.Destroy();
            RequestInterstitial();
        }
        if (!interstitialVideo.IsLoaded())
        {
            interstitialVideo.Destroy();
            RequestInterstitialVideo();
        }
    }
    public void Request_ChartBoostInt()
    {
        Chartboost.cacheInterstitial(CBLocation.HomeScreen);
    }
    public void Request_ChartBoostVideo()
    {
        Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);
    }
}
