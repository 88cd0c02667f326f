using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Declared inside GoogleMobileAds.Api, so it shares that namespace with the ads library types.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()
        {
        }

        public string Message {get; set;}

    }
}

public class GoogleConection : MonoBehaviour 
{
    static InterstitialAd interstitial_big;
    static AdRequest request_big;
    BannerView top_banner;


	// Use this for initialization
	void Start () 
    {
	    // The banner lives as long as this scene; OnDestroy removes it.
	    top_banner = new BannerView("YOUR_BANNER_AD_UNIT_ID",
        AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        top_banner.LoadAd(request);

        interstitial_big = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");

        request_big = new AdRequest.Builder().Build();
        interstitial_big.LoadAd(request_big);
	}

    void OnDestroy()
    {
        top_banner.Destroy();
    }

    /// <summary>
    /// An interstitial shows only once, so each show needs a fresh load.
    /// </summary>
    public static void CreateInterstitial()
    {
        interstitial_big = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        request_big = new AdRequest.Builder().Build();
        interstitial_big.LoadAd(request_big);
    }

    public static void ShowInterstitial()
    {
        // Does nothing until the ad has loaded. Start or CreateInterstitial must run first, or
        // interstitial_big is null.
        if (interstitial_big.IsLoaded())
        {
            interstitial_big.Show();
        }
    }
}
