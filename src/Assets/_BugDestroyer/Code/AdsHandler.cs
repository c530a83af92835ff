/*
 * Keeps one lazily created shared object that wraps the game's ad calls and its store-page
 * buttons. InitializeAds caches a Chartboost interstitial, creates and shows a top AdMob banner,
 * and loads an AdMob interstitial, using the ad unit ids in the public string fields, so those ids
 * must be assigned first. The show and hide methods act on the banner and interstitial that the
 * initializers create, so they only work after those have run. RateUs and LoadMoreFun act only
 * while GameManager's exit-dialog flag is false; ExitDialog sets and clears that flag.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;
public class AdsHandler
{
    private static AdsHandler instance;

    /// <summary>
    /// The constructor is private, so Instance is the only way to get an object.
    /// </summary>
    private AdsHandler() { }

    public static AdsHandler Instance
    {
        get
        {
            // The object is created on the first read of Instance and reused on every read after
            // that.
            if (instance == null)
            {
                instance = new AdsHandler();
            }
            return instance;


        }

    }

    #region "ADS VARIABLES"
    /// <summary>
    /// These are ad unit and section ids read when the ads are created or shown. They start null
    /// and must be set before InitializeAds or the matching call.
    /// </summary>
    public string lcAdmobBanner;
    public string lcAdmobIntstl;
    public string lcLbAlert;
    public string lcLbIntstl;
    public string lcHeyzapPubId;
    public GoogleAnalyticsV3 lcGoogleAnalytics;
    public bool FirstTimeFlag = false;

    public bool FirstSceneAdsShuffle = false;
    public bool FirstSceneAdsFlag = false;

    public bool LastSceneAdsShuffle = false;
    public bool LastSceneAdsFlag = false;
    public bool AdmobAdsFlag = true;
    #endregion

    #region "ADMOB ADS"
    private GoogleMobileAds.Api.BannerView banner;
    public GoogleMobileAds.Api.InterstitialAd interstitial;
    #endregion
    #region "Initialize Different Add Type"
    /// <summary>
    /// INITIALIZE ADS
    /// </summary>
    public void InitializeAds()
    {
        InitializeChartboost();
        InitializeAdmobBanner();
        InitializeAdmobInterstitial();
    }
    /// <summary>
    /// INITIALIZE CHARTBOOST
    /// </summary>
    public void InitializeChartboost()
    {
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }
    /// <summary>
    /// SHOW CHARTBOOST INTERSTITAL
    /// </summary>
    public void ShowChartboost()
    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }
    /// <summary>
    /// INITIALIZE ADMOB BANNER
    /// </summary>
    public void InitializeAdmobBanner()
    {
        // This builds a banner docked at the top using the id in lcAdmobBanner, so that id must be
        // set before this runs.
        banner = new BannerView(lcAdmobBanner,
                                         AdSize.Banner,
                                         AdPosition.Top);
        banner.LoadAd(createAdRequest());
        // Show is called straight after LoadAd, without waiting for the load to finish.
        banner.Show();
    }
    /// <summary>
    /// INITILAIZE ADMOB INTERSTITIAL
    /// </summary>
    public void InitializeAdmobInterstitial()
    {
        // This only creates and loads the interstitial; ShowAdmobInterstitial displays it later.
        interstitial = new InterstitialAd(lcAdmobIntstl);
        interstitial.LoadAd(createAdRequest());
    }
    /// <summary>
    /// SHOW ADMOB INTERSTITIAL
    /// </summary>
    public void ShowAdmobInterstitial()
    {
        // interstitial stays null until InitializeAdmobInterstitial runs, so calling this first
        // throws a NullReferenceException.
        interstitial.Show();
    }
    private AdRequest createAdRequest()
    {
        // Each request is a plain builder result, with no targeting or test-device settings added.
        return new AdRequest.Builder().Build();
    }
    /// <summary>
    /// VISIBLE ADMOB BANNER
    /// </summary>
    public void VisibleAdmob()
    {
        // VisibleAdmob and HideAdmob both need InitializeAdmobBanner to have run first, or banner
        // is null.
        banner.Show();

    }
    /// <summary>
    /// HIDE ADMOB BANNER
    /// </summary>
    public void HideAdmob()
    {
        banner.Hide();
    }
    /// <summary>
    /// SHOW LEADBOLT ALERT
    /// </summary>
    public void ShowLeadboltAlert()
    {
        // This makes the same two calls as ShowLeadboltInterstitial; only the section id passed
        // differs.
        AdController.initAdWithSectionId(lcLbAlert, AdController.TYPE_DISPLAY);
        AdController.loadAd();
    }
    /// <summary>
    /// SHOW LEADBOLT INTERSTITIAL
    /// </summary>
    public void ShowLeadboltInterstitial()
    {
        AdController.initAdWithSectionId(lcLbIntstl, AdController.TYPE_DISPLAY);
        AdController.loadAd();
    }
    
    public void StartGoogleAnalyticSession() {
    }
    public void EndGoogleAnalyticSession() {
    }
    public void LogScreenGoogleAnalytic(string screenName) {
     }
    public void LogEventGoogleAnalytic(string eventName) {
    }
    #endregion
    #region "Button RateUs,More Fun Click Event"
    /// <summary>
    /// Starts rate us page.
    /// </summary>
    public void RateUs()
    {
        // The tap is ignored while the exit dialog is up, so a press behind the dialog does not
        // open the store.
        if (!(GameManager.Instance.b_ExitDialogEnable))
        {
         
            Application.OpenURL("market://details?id=com.samplestudio.zombie.attack");
            Instance.LogEventGoogleAnalytic("Rate Us Btn Menu");
        }
    }
    /// <summary>
    /// Starts the more fun page.
    /// </summary>
    public void LoadMoreFun()
    {
        // This uses the same exit-dialog guard as RateUs.
        if (!(GameManager.Instance.b_ExitDialogEnable))
        {
          
            Application.OpenURL("market://search?q=pub:Sample Studio");
            Instance.LogEventGoogleAnalytic("More Fun Btn");

        }
    }

    #endregion
    
}
