/*
 * Sits on the object tagged "ads" in the main menu. Requests the interstitial at start with a
 * GoogleMobileAdsDemoHandler for its in-app purchases; show_admob_banner and
 * show_admob_interstitial are called by SendMessage. OutputMessage holds the purchase outcome.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsImplementation : MonoBehaviour {

    public static string OutputMessage;
    private BannerView bannerView;
    private InterstitialAd interstitial;

    void Start ()
    {
        interstitial = new InterstitialAd("interstitial");
        interstitial.SetInAppPurchaseHandler(new GoogleMobileAdsDemoHandler());
        interstitial.LoadAd();
    }

    void show_admob_banner ()
    {
        bannerView = new BannerView("banner");
        bannerView.LoadAd();
        bannerView.Show();
    }

    void show_admob_interstitial ()
    {
        interstitial.Show();
    }
}
