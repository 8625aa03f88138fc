using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // Describes the gender of the user.
    public enum Gender
    {
        // An unspecified gender.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    };
}
