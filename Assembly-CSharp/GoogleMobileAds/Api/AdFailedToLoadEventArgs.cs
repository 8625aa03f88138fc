using System;

// The event arguments used for google ads failing to load.
// An ad loader will have an OnAdFailedToLoad event of this type.

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // The error message of the event.
        public String Message { get; set; }
    }
}
