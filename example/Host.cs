// Plays Unity's part for the game: it lays out each scene as loading it would, with the values the
// scene gives (blank placeholders for missing art), runs frames on the engine stand-in, and presses
// what a player would.
using System;
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Values are set on components after AddComponent, and GameObject wakes any component added to an
/// active object at once, so objects whose scripts need every field set first are built hidden and
/// activated last.
/// </summary>
public static class Host {

	public static void Main(){
		SplashScene();
		// RunUntil has no failure path: if no level name ever appears, the 1000 frames run out and
		// the next line prints whatever name is current.
		RunUntil(() => Application.loadedLevelName != "");
		Console.WriteLine("level loaded: " + Application.loadedLevelName);

		MainMenuBtnControl menu = MainMenuScene();
		Engine.Frame(0.1f);
		Transform content = GameObject.Find("Content").transform;
		for(int i = 0; i < content.childCount; i++){
			// FindChild relies on the child names GameList gives the row prefab, and rows come in
			// shuffled order, so the printed order can vary.
			Console.WriteLine("list row: " + content.GetChild(i).FindChild("GameTitle").GetComponent<Text>().text);
			content.GetChild(i).GetComponent<URLOpener>().OpenApp();
		}
		// Pressed twice, the settings button opens the panel and then closes it again.
		menu.SettingsBtnClicked();
		menu.SettingsBtnClicked();
		menu.CreditsBtnClicked();
		menu.CreditExitBtnClicked();
		// openedURL keeps only the last URL; Sky Run is installed and is launched, so only Cave
		// Dash goes to the store.
		Console.WriteLine("url opened: " + Application.openedURL + "; apps launched: " + string.Join(", ", PackageManager.launchedPackages));
		menu.PlayBtnClicked();
		RunUntil(() => Application.loadedLevelName == "Game Scene");
		Console.WriteLine("level loaded: " + Application.loadedLevelName);

		player ninja = GameScene();
		Engine.Frame(0.1f);
		for(int i = 0; i < 3; i++){
			Engine.Press(KeyCode.Space);
			Engine.Frame(0.1f);
			// Each jump clip is 0.5 s long, so at speed 1 and 0.1 s frames this wait ends after
			// about five frames.
			RunUntil(() => !ninja.animation.isPlaying);
			Console.WriteLine("jumped to the " + (ninja.isLeft ? "left" : "right") + " wall");
		}
		Hit(ninja, "bee", "enemy");
		RunUntil(() => ninja.playAgainMenu.activeSelf);
		// Interstitials are summed over every ad client made so far, because each interstitial
		// gets its own client.
		Console.WriteLine("play-again menu shown; score " + GameObject.Find("ResultScore").GetComponent<Text>().text
			+ ", high score " + PlayerPrefs.GetInt("HighScore") + ", interstitials shown: " + AdNetworkClient.Clients.Sum(c => c.timesShown));
	}

	/// <summary>
	/// Runs frames of 0.1 s until done, 100 s at most.
	/// </summary>
	static void RunUntil(Func<bool> done){
		for(int i = 0; i < 1000 && !done(); i++){
			Engine.Frame(0.1f);
		}
	}

	/// <summary>
	/// What the physics engine would send when the player touches an object of that name and tag.
	/// </summary>
	public static void Hit(player ninja, string name, string tag){
		// The Collider is what OnTriggerEnter receives, and the object sits at the player's
		// position as if touching it.
		GameObject other = new GameObject(name, typeof(Collider));
		other.tag = tag;
		other.transform.position = ninja.transform.position;
		ninja.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}

	static GameObject Hidden(string name, Transform parent){
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		// Deactivated at once, so no component added later is woken until the object is activated.
		g.SetActive(false);
		return g;
	}

	static Texture[] Frames(string name, int count){
		// Frames("run", 4) gives four textures named run0, run1, run2 and run3.
		return Enumerable.Range(0, count).Select(i => new Texture { name = name + i }).ToArray();
	}

	public static void SplashScene(){
		GameObject splash = new GameObject("Splash");
		SplashScreen screen = splash.AddComponent<SplashScreen>();
		screen.splashIxdeza = new GameObject("splashIxdeza", typeof(Animation));
		screen.splashNgampus = new GameObject("splashNgampus", typeof(Animation));
		screen.splashNgampus.transform.position = new Vector3(0, -20, 0);
		// Main waits for any loaded level name and then builds the menu scene itself with
		// MainMenuScene.
		screen.LoadedLevel = "Main Menu Scene";
		TransitionEffect fade = new GameObject("Transition", typeof(SpriteRenderer)).AddComponent<TransitionEffect>();
		fade.intro = true;
		fade.fadeDuration = 0.5f;
	}

	public static GoogleAnalyticsV3 Analytics(){
		GameObject analytics = new GameObject("AnalyticManager", typeof(GoogleAnalyticsV3));
		// One object carries both the analytics component and the AnalyticManager that forwards to
		// it.
		analytics.AddComponent<AnalyticManager>().googleAnalytic = analytics.GetComponent<GoogleAnalyticsV3>();
		return analytics.GetComponent<GoogleAnalyticsV3>();
	}

	public static MainMenuBtnControl MainMenuScene(){
		Analytics();
		MainMenuBtnControl menu = new GameObject("MainMenu", typeof(AudioSource)).AddComponent<MainMenuBtnControl>();
		menu.quitPanel = Hidden("QuitPanel", null);
		menu.settingsPanel = Hidden("SettingsPanel", null);
		menu.creditPanel = Hidden("CreditPanel", null);
		menu.buttonSound = new AudioClip { name = "button" };
		GameList(ShuffleMode.ManualLayout);
		return menu;
	}

	/// <summary>
	/// The "more free games" list: three games, one disabled, and a row prefab with its title,
	/// icon and opener. The first game is installed on the phone.
	/// </summary>
	public static ListManager GameList(ShuffleMode mode){
		// Only Sky Run counts as installed; the static list is never cleared, so repeated calls
		// add duplicates, which Contains does not mind.
		PackageManager.installedPackages.Add("com.example.skyrun");
		GameDatabase database = new GameObject("GameDatabase").AddComponent<GameDatabase>();
		database.gameData = new[] { "Sky Run", "Old Game", "Cave Dash" }.Select(title => new GameData {
			title = title, icon = new Sprite { name = title }, enable = title != "Old Game",
			packageName = "com.example." + title.Replace(" ", "").ToLower(),
			url = "market://details?id=com.example." + title.Replace(" ", "").ToLower() }).ToArray();
		GameObject content = new GameObject("Content", typeof(RectTransform));
		((RectTransform)content.transform).sizeDelta = new Vector2(300, 0);
		// The prefab is active and top-level, so its components are woken as they are added; its
		// children's names are the ones rows are searched by.
		GameObject row = new GameObject("Row", typeof(RectTransform));
		new GameObject("GameTitle", typeof(Text)).transform.parent = row.transform;
		new GameObject("GameIcon", typeof(Image)).transform.parent = row.transform;
		row.AddComponent<AdsItemListView>();
		URLOpener opener = row.AddComponent<URLOpener>();
		opener.enableAnalytics = true;
		// Found by name, so Host.Analytics() must have run first, as MainMenuScene and the tests
		// do.
		opener.analytics = GameObject.Find("AnalyticManager").GetComponent<GoogleAnalyticsV3>();
		// Built hidden so ListManager is not woken until its content root, prefab, database and
		// mode are set; SetActive(true) then wakes it.
		GameObject list = Hidden("ListManager", null);
		ListManager manager = list.AddComponent<ListManager>();
		manager.contentRoot = content;
		manager.ItemListPrefab = row;
		manager.gameDataReference = database;
		manager.mode = mode;
		list.SetActive(true);
		return manager;
	}

	public static player GameScene(){
		new GameObject("AdMob", typeof(admobInit));
		new GameObject("Speed", typeof(staticSpeed));
		// Children of this hidden holder are inactive in the hierarchy, so they are not woken and
		// GameObject.Find skips them.
		Transform prefabs = Hidden("Prefabs", null).transform;

		GameObject ninja = new GameObject("player", typeof(Renderer), typeof(Animation), typeof(Rigidbody));
		ninja.transform.position = new Vector3(-10, 0, -5);
		ninja.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		foreach(string clip in new[] { "leftToRightJump", "rightToLeftJump" }){
			// Only these two clips get a length; any other clip keeps the default length of 1.
			ninja.animation[clip].length = 0.5f;
		}
		player p = ninja.AddComponent<player>();
		p.animSpeed = 1;
		p.runAnimationTextureSpeed = 8;
		p.runTextures = Frames("run", 4);
		p.jumpTextures = Frames("jump", 4);
		p.fallTextures = Frames("fall", 4);
		p.powerAnimationTextures1 = Frames("bird", 4);
		p.powerAnimationTextures2 = Frames("squirrel", 4);
		p.powerAnimationTextures3 = Frames("shuriken", 4);
		// The eight sources map by index below, and GetComponent<AudioSource>() returns the first,
		// the jump source.
		AudioSource[] audio = Enumerable.Range(0, 8).Select(i => ninja.AddComponent<AudioSource>()).ToArray();
		p.jumpAudio = audio[0];
		p.runAudio = audio[1];
		p.deathAudio = audio[2];
		p.slashAudio = audio[3];
		p.sqKillAudio = audio[4];
		p.beeKillAudio = audio[5];
		p.powerAudio = audio[6];
		p.shieldAudio = audio[7];
		// Index 0 is the tree effect, 1 the slash and 2 the shot, all under the hidden holder.
		p.particleEfects = new[] { "tree", "slash", "shot" }.Select(effect => Hidden(effect + " effect", prefabs)).ToArray();
		p.playAgainMenu = Hidden("PlayAgainMenu", null);

		GameObject shield = new GameObject("ninja shield", typeof(Renderer));
		shield.GetComponent<Renderer>().enabled = false;
		shieldPosition follow = shield.AddComponent<shieldPosition>();
		follow.target = ninja.transform;
		follow.speed = 5;
		p.shiledRender = shield.GetComponent<Renderer>();
		p.shieldTransform = shield.transform;

		scoreDisplayer score = new GameObject("Score", typeof(Text)).AddComponent<scoreDisplayer>();
		score.incrementSpeed = 10;
		// ResultScore is active and top-level so Main can find it by name.
		score.playerScoreObject = new GameObject("ResultScore", typeof(Text));
		score.playerHiScoreObject = new GameObject("ResultHighScore", typeof(Text));

		GameObject shuriken = new GameObject("Peluru shuriken", typeof(shurikenEnemy));
		// Created active, so its shurikenEnemy is woken before it moves under Prefabs; Instantiate
		// gives any copy no parent and fresh awake flags.
		shuriken.transform.parent = prefabs;
		shuriken.tag = "enemy";
		GameObject climber = new GameObject("Climbing enemy", typeof(climbingEnemy));
		climber.transform.position = new Vector3(10, 40, -5);
		climber.GetComponent<climbingEnemy>().Shuriken = shuriken;
		verticalMovementEnemy flyer = new GameObject("bee Enemy", typeof(Renderer)).AddComponent<verticalMovementEnemy>();
		flyer.transform.position = new Vector3(0, 30, -5);
		flyer.runTextures = Frames("bee", 4);
		flyer.moveMentSpeed = 3;
		flyer.runAnimationTextureSpeed = 4;
		new GameObject("tree", typeof(treeTranslate)).transform.position = new Vector3(10, 20, 0);
		new GameObject("bound", typeof(newBoundGenerator));
		new GameObject("leaf", typeof(jatuhTranslate)).GetComponent<jatuhTranslate>().addVelocity = 2;
		new GameObject("bean", typeof(fallBean));
		new GameObject("background", typeof(backGroundTranslate)).GetComponent<backGroundTranslate>().speed = -1;
		moveClouds cloud = new GameObject("cloud", typeof(moveClouds)).GetComponent<moveClouds>();
		cloud.speed = -2;
		changeMaterialTexture wall = new GameObject("wall", typeof(Renderer)).AddComponent<changeMaterialTexture>();
		wall.textures = Frames("wall", 3);
		return p;
	}
}
