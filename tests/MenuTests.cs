/*
 * Exercises the main menu, the screenshot share and the more-free-games list, reading what the
 * engine classes keep: analytics hits, the last opened URL, the static package lists and the calls
 * recorded on Java objects. Each test starts from Stage.Clear and builds its objects through Host,
 * with Host.Analytics before GameList. Static records such as launchedPackages and
 * Application.quitRequested survive between steps, so they are reset before being checked.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void MenuButtonsLogPlayOpenAndQuit(){
		Stage.Clear();
		MainMenuBtnControl menu = Host.MainMenuScene();
		GoogleAnalyticsV3 analytics = GameObject.Find("AnalyticManager").GetComponent<GoogleAnalyticsV3>();
		Engine.Frame(0.1f);
		// The screen hit is logged first, once a frame has run.
		Assert.Equal("screen Main Menu Scene", analytics.hits[0]);
		menu.SettingsBtnClicked();
		Assert.True(menu.settingsPanel.activeSelf);
		menu.SettingsBtnClicked();
		Assert.False(menu.settingsPanel.activeSelf);
		menu.CreditsBtnClicked();
		Assert.True(menu.creditPanel.activeSelf);
		menu.CreditExitBtnClicked();
		Assert.False(menu.creditPanel.activeSelf);
		menu.FBBtnClicked();
		Assert.Equal("https://www.facebook.com/examplestudio", Application.openedURL);
		menu.TwitBtnClicked();
		Assert.Equal("https://www.twitter.com/examplestudio", Application.openedURL);
		menu.QuitButtonClicked();
		Assert.True(menu.quitPanel.activeSelf);
		menu.NoButtonQuitClicked();
		Assert.False(menu.quitPanel.activeSelf);
		// Cleared before each way of quitting, so each assertion proves that step alone set it.
		Application.quitRequested = false;
		menu.YesButtonQuitClicked();
		Assert.True(Application.quitRequested);
		Application.quitRequested = false;
		Engine.Press(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.True(Application.quitRequested);
		menu.PlayBtnClicked();
		Assert.Equal("event Main Menu Scene / play button clicked / play button / 1", analytics.hits.Last());
		// Eleven button calls and a key press happen above, yet seven sounds are expected, so not
		// every handler plays the button sound.
		Assert.Equal(7, menu.GetComponent<AudioSource>().oneShots.Count(clip => clip == menu.buttonSound));
		Engine.Frame(0.1f);
		// The level changes only after a frame, not inside PlayBtnClicked.
		Assert.Equal("Game Scene", Application.loadedLevelName);
	}

	[Fact]
	public void ScreenshotIsSavedAndShared(){
		Stage.Clear();
		GoogleAnalyticsV3 analytics = Host.Analytics();
		Screenshot shot = new GameObject("share").AddComponent<Screenshot>();
		shot.takeScreenshot();
		Assert.Equal("event Game Scene / Take Screenshot / Screenshot button / 1", analytics.hits.Last());
		Engine.Frame(0.1f);
		// GetStatic gives the same currentActivity object every time, so this is the activity the
		// share was started on.
		AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		Assert.Equal("startActivity", activity.calls.Last().Key);
		AndroidJavaObject intent = (AndroidJavaObject)activity.calls.Last().Value[0];
		var extras = intent.calls.Where(call => call.Key == "putExtra").ToDictionary(call => call.Value[0], call => call.Value[1]);
		string file = ((string)((AndroidJavaObject)extras["EXTRA_STREAM"]).args[0]).Substring("file://".Length);
		Assert.Equal(Application.persistentDataPath, Path.GetDirectoryName(file));
		Assert.Matches(@"ExampleStudio\d{6}-\d\d-\d\d-\d{4}\.png$", file);
		// These are the first four bytes of the PNG signature.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(file).Take(4));
		Assert.Equal(shot.shareText + shot.url, extras["EXTRA_TEXT"]);
		// GetStatic returns the field name for anything but currentActivity, so the action
		// compares equal to the string ACTION_SEND.
		Assert.Equal("ACTION_SEND", intent.calls[0].Value[0]);
	}

	static AdsItemListView[] Rows(ListManager list){
		Transform content = list.contentRoot.transform;
		return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<AdsItemListView>()).ToArray();
	}

	[Fact]
	public void ListShowsEnabledGamesLaidOutInShuffledOrder(){
		Stage.Clear();
		Host.Analytics();
		ListManager list = Host.GameList(ShuffleMode.ManualLayout);
		RectTransform content = (RectTransform)list.contentRoot.transform;
		AdsItemListView[] rows = Rows(list);
		// Sorted because the list order is shuffled; Old Game is left out as disabled.
		Assert.Equal(new[] { "Cave Dash", "Sky Run" }, rows.Select(row => row.transform.FindChild("GameTitle").GetComponent<Text>().text).OrderBy(t => t));
		Assert.All(rows, row => Assert.Equal(row.gameData.icon, row.transform.FindChild("GameIcon").GetComponent<Image>().sprite));
		// rect.height reads sizeDelta.y, so the list set a height of 170 for two rows and moved
		// the content down by as much.
		Assert.Equal(170, content.rect.height);
		Assert.Equal(-170, content.localPosition.y);
		Assert.False(list.ItemListPrefab.activeSelf);
		Assert.Equal(new[] { 0, 1 }, rows.Select(row => row.index).OrderBy(i => i));
		// Rows step down 80 apart from -42: index 0 at -42, index 1 at -122, both at x -2.
		Assert.All(rows, row => Assert.Equal(new Vector2(-2, -42 - 80 * row.index), ((RectTransform)row.transform).anchoredPosition));

		Stage.Clear();
		Host.Analytics();
		list = Host.GameList(ShuffleMode.AutoReparent);
		Assert.Equal(new[] { "Cave Dash", "Sky Run" }, Rows(list).Select(row => row.gameData.title).OrderBy(t => t));
	}

	[Fact]
	public void ListedGameLaunchesWhenInstalledElseOpensTheStore(){
		Stage.Clear();
		GoogleAnalyticsV3 analytics = Host.Analytics();
		AdsItemListView[] rows = Rows(Host.GameList(ShuffleMode.ManualLayout));
		PackageManager.launchedPackages.Clear();
		rows.Single(row => row.gameData.title == "Sky Run").GetComponent<URLOpener>().OpenApp();
		Assert.Equal(new[] { "com.example.skyrun" }, PackageManager.launchedPackages);
		Assert.Equal("event more free games / game open / Sky Run / 1", analytics.hits.Last());
		AdsItemListView store = rows.Single(row => row.gameData.title == "Cave Dash");
		store.GetComponent<URLOpener>().OpenApp();
		// The referrer is percent-encoded: %3D stands for = and %26 for &.
		Assert.Equal("market://details?id=com.example.cavedash&referrer=utm_source%3DMoreFreeGames%26utm_medium%3DSome-Game"
			+ "%26utm_content%3DCave-Dash-Download%26utm_campaign%3DMoreFreeGamesCampaign", Application.openedURL);
		Assert.Equal("event more free games / store open / Cave Dash / 1", analytics.hits.Last());
		Assert.Single(PackageManager.launchedPackages);
		PackageManager used = PackageManager.Instance;
		Object.Destroy(store.gameObject);
		Engine.Frame(0.1f);
		// Destroying the row takes effect at frame end and must release the PackageManager, whose
		// Dispose clears the shared instance, so a new one is made.
		Assert.NotSame(used, PackageManager.Instance);
	}
}
