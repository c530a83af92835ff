// Stand-ins for the ad and analytics SDKs (Google Mobile Ads, Chartboost, Leadbolt's AdController,
// GoogleAnalyticsV3): they reach no network; each prints one line of what it was asked and counts what was shown.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdSize { Banner }
    public enum AdPosition { Top }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }//class end

    public class BannerView
    {
        public static int created;
        public static bool showing;

        public BannerView(string pAdUnitId, AdSize pSize, AdPosition pPosition)
        {
            created++;
            Console.WriteLine("[AdMob] banner created");
        }
        public void LoadAd(AdRequest pRequest)
        {
            Console.WriteLine("[AdMob] banner loaded");
        }
        public void Show()
        {
            showing = true;
            Console.WriteLine("[AdMob] banner shown");
        }
        public void Hide()
        {
            showing = false;
            Console.WriteLine("[AdMob] banner hidden");
        }
    }//class end

    public class InterstitialAd
    {
        public static int shown;

        public InterstitialAd(string pAdUnitId)
        {
        }
        public void LoadAd(AdRequest pRequest)
        {
            Console.WriteLine("[AdMob] interstitial loaded");
        }
        /// <summary>
        /// This stub counts and prints the ad even if LoadAd was never called, unlike Google Mobile
        /// Ads, where an interstitial shows only once an ad has loaded.
        /// </summary>
        public void Show()
        {
            shown++;
            Console.WriteLine("[AdMob] interstitial shown");
        }
    }//class end
}

namespace ChartboostSDK
{
    public enum CBLocation { Default }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation pLocation)
        {
            Console.WriteLine("[Chartboost] interstitial cached at " + pLocation);
        }
        public static void showInterstitial(CBLocation pLocation)
        {
            Console.WriteLine("[Chartboost] interstitial shown at " + pLocation);
        }
    }//class end
}

public static class AdController
{
    public const int TYPE_DISPLAY = 0;

    public static void initAdWithSectionId(string pSectionId, int pType)
    {
        Console.WriteLine("[Leadbolt] section " + pSectionId + " set");
    }
    public static void loadAd()
    {
        Console.WriteLine("[Leadbolt] ad shown");
    }
}//class end

public class GoogleAnalyticsV3
{
}
