/*
 * Drives the game's ad calls against AdNetworkClient and checks them through what it records.
 * Clients is static and never cleared, so each test reads the newest client with Last() or
 * compares counts taken before and after.
 */
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

public class AdTests {

	static int Shown(){
		return AdNetworkClient.Clients.Sum(client => client.timesShown);
	}

	[Fact]
	public void InterstitialLoadsAtSceneStartAndIsRequestedAgainWhenClosed(){
		Stage.Clear();
		new GameObject("AdMob", typeof(admobInit));
		Engine.Frame(0.1f);
		Assert.True(AdManager.Instance.IsAdsLoaded());
		AdNetworkClient shown = AdNetworkClient.Clients.Last();
		AdManager.Instance.ShowInterstitial();
		Assert.Equal(1, shown.timesShown);
		Assert.False(shown.loaded);
		// Closing the shown ad leaves its client unloaded and a fresh, loaded client is made.
		Assert.NotSame(shown, AdNetworkClient.Clients.Last());
		Assert.True(AdManager.Instance.IsAdsLoaded());
	}

	[Fact]
	public void InterstitialShowsOnDeathsOneAndFourOnly(){
		// Reset so the first death counts as 1; the counter carries over in PlayerPrefs across the
		// four fresh scenes.
		PlayerPrefs.SetInt("waktu main", 0);
		for(int death = 1; death <= 4; death++){
			Stage.Clear();
			player ninja = Host.GameScene();
			Engine.Frame(0.1f);
			int before = Shown();
			Host.Hit(ninja, "bee", "enemy");
			Stage.Run(1.2f);
			Assert.True(ninja.playAgainMenu.activeSelf);
			Assert.Equal(death == 1 || death == 4, Shown() > before);
			Assert.Equal(death, PlayerPrefs.GetInt("waktu main"));
		}
	}

	[Fact]
	public void BannerLoadsHiddenShowsHidesAndIsDestroyedWithTheInterstitial(){
		AdManager.Instance.LoadAds();
		AdManager.Instance.LoadBanner();
		AdNetworkClient banner = AdNetworkClient.Clients.Last(client => client.isBanner);
		AdNetworkClient interstitial = AdNetworkClient.Clients.Last(client => !client.isBanner);
		Assert.True(banner.loaded);
		Assert.False(banner.visible);
		AdManager.Instance.showBanner();
		Assert.True(banner.visible);
		AdManager.Instance.HideBanner();
		Assert.False(banner.visible);
		AdManager.Instance.DestroyAds();
		Assert.False(banner.loaded);
		Assert.False(interstitial.loaded);
	}
}
