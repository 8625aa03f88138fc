// A plain stand-in for Google's Mobile Ads plugin: the banner size is only passed on.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }
}
