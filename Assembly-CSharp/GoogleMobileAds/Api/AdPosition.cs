using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // Represents a banner ad positions.
    public enum AdPosition
    {
        // Position the banner at the top of the screen.
        Top,

        // Position the banner at the bottom of the screen.
        Bottom
    };
}
