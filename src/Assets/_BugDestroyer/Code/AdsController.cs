using UnityEngine;

public class AdsController : MonoBehaviour
{
    // Start initializes the ads once a run
    void Start()
    {
        if (AdsHandler.Instance.interstitial == null)
        {
            AdsHandler.Instance.InitializeAds();
        }
    }//start method end
    public static void ShowAdmobInterstitialConditionaly()
    {
        if (AdsHandler.Instance.AdmobAdsFlag)
        {
            AdsHandler.Instance.ShowAdmobInterstitial();
        }
    }//method end
}
