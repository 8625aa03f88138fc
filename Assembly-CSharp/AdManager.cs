/*
 * Keeps one shared AdManager that owns a top banner and an interstitial. The interstitial replaces
 * itself: closing it destroys it and requests a new one, so one is usually loading or ready.
 * LoadAds is expected before IsAdsLoaded or ShowInterstitial, and LoadBanner before showBanner,
 * HideBanner or DestroyAds, since those use the fields without null checks.
 */
using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdManager  {
    
    BannerView bannerView;
    InterstitialAd interstitial;
    static AdManager instance;
    AdManager()
    {

    }
    /// <summary>
    /// Created lazily on first access; the private constructor leaves this the only way to get one.
    /// </summary>
    public static AdManager Instance
    {
        get
        {
            if (instance == null)
                instance = new AdManager();
            return instance;
        }
    }
    public void LoadAds()
    {
        // The old ad is destroyed before a new one replaces the field.
        if (interstitial!=null)
        {
            interstitial.Destroy();
        }

        RequestInterstitial();
    }

    public bool IsAdsLoaded()
    {
        return interstitial.IsLoaded();
    }

    public void ShowInterstitial()
    {
        interstitial.Show();
    }
    public void DestroyAds()
    {

        interstitial.Destroy();
        bannerView.Destroy();
    }

    public void LoadBanner()
    {

        bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        // Loaded hidden; it appears only once showBanner is called.
        bannerView.Hide();

    }

    public void showBanner()
    {

        bannerView.Show();
    }
    public void HideBanner()
    {
        bannerView.Hide();

    }
    private void RequestInterstitial()
    {
  
        string AD_UNIT_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(AD_UNIT_ID);
        interstitial.AdClosed += HandleInterstitialClosed;
       

        // Load the interstitial with the request.
        interstitial.LoadAd(createAdRequest());
    }

    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        interstitial.Destroy();
        RequestInterstitial();
    }
}
