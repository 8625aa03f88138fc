// A plain stand-in for Google's Mobile Ads plugin: a request carries nothing to an ad network here.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
