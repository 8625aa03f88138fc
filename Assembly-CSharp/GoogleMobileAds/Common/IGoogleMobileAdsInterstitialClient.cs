namespace GoogleMobileAds.Common
{
    // Internal interface for delegating a interstitial's client-side behavior.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create a interstitial view.
        void CreateInterstitialAd(string adUnitId);

        // Load an ad configured via an ad request.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Returns true if an ad is loaded.
        bool IsLoaded();

        // Show the interstitial ad.
        void ShowInterstitial();

        // Destroy the interstitial view.
        void DestroyInterstitial();
    }
}
