namespace GoogleMobileAds.Common
{
    // IAdListener is an interface for exposing callbacks related to showing an ad.
    internal interface IAdListener
    {
        // Called when the ad is received and loaded.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when the ad is clicked and is on the verge of opening an overlay,
        // such as browser or App Store. On iOS, this callback is actually invoked
        // before adWillPresentScreen, so it distinct from that callback in name only
        // and not necessarily requesting an additional action.
        void FireAdOpened();

        // Called when the ad is clicked and is on the verge of closing a previously
        // opened (from clicking a preceding ad) overlay, such as returning to the
        // application from a browser or the App Store.
        void FireAdClosing();

        // Called when the ad is clicked and is on the verge of closing a previously
        // opened overlay, such as returning to the application from a browser or the
        // App Store.
        void FireAdClosed();

        // Called when the ad clicking leaves the application, for example to open
        // the App Store or Safari.
        void FireAdLeftApplication();
    }
}
