namespace GoogleMobileAds.Common
{
    // Internal interface for delegating a banner's client-side behavior.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner view.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                              GoogleMobileAds.Api.AdPosition position);

        // Load an ad configured via an ad request.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Show the banner view.
        void ShowBannerView();

        // Hide the banner view.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}
