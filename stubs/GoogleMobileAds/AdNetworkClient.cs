// A plain stand-in for the ad network behind Google's Mobile Ads plugin: no ad unit or network is
// contacted, an ad loads at once, and a user closes an interstitial as soon as it shows. It keeps
// what it showed, for a host or a test to read.
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        // Every client made, in order.
        public static readonly List<AdNetworkClient> Clients = new List<AdNetworkClient>();

        private IAdListener listener;
        public string adUnitId;
        public bool isBanner, loaded, visible;
        public int timesShown;

        internal AdNetworkClient(IAdListener listener)
        {
            this.listener = listener;
            Clients.Add(this);
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            isBanner = true;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            visible = true;
        }

        public void HideBannerView()
        {
            visible = false;
        }

        public void DestroyBannerView()
        {
            loaded = visible = false;
        }

        public void ShowInterstitial()
        {
            if (!loaded)
            {
                return;
            }
            timesShown++;
            listener.FireAdOpened();
            listener.FireAdClosed();
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
