/*
 * Checks scene components one at a time: a random wall texture, wrapping clouds, the splash
 * sequence, a fade between scenes, the screen logger and the disabler. Time moves only through
 * Engine frames, so each timing assertion is a count of frames.
 */
using UnityEngine;
using Xunit;

public class SceneTests {

	[Fact]
	public void TextureIsPickedOnceThenTheComponentIsGone(){
		Stage.Clear();
		GameObject wall = new GameObject("wall", typeof(Renderer));
		changeMaterialTexture change = wall.AddComponent<changeMaterialTexture>();
		change.textures = new[] { new Texture(), new Texture() };
		Engine.Frame(0.1f);
		Assert.Contains(wall.GetComponent<Renderer>().material.mainTexture, change.textures);
		// The texture must be one of the two given, and the component is gone after that first
		// frame.
		Assert.Null(wall.GetComponent<changeMaterialTexture>());
	}

	[Fact]
	public void CloudWrapsBelowMinus15BeforeTheTicksMove(){
		Stage.Clear();
		moveClouds[] clouds = { new GameObject("cloud").AddComponent<moveClouds>(), new GameObject("cloud").AddComponent<moveClouds>() };
		clouds[0].transform.position = new Vector3(-12, 5, 0);
		clouds[1].transform.position = new Vector3(-12.5f, 5, 0);
		clouds[0].speed = clouds[1].speed = -10;
		// Both clouds move at -10 per second. Cloud 0 is still at -15 after 0.4 s but at -18 after
		// 0.6 s, while cloud 1, which starts half a unit lower, ends wrapped to x 22 with y
		// unchanged.
		Engine.Frame(0.3f);
		Engine.Frame(0.1f);
		Assert.Equal(-15, clouds[0].transform.position.x, 3);
		Engine.Frame(0.2f);
		Assert.Equal(-18, clouds[0].transform.position.x, 3);
		Assert.Equal(22, clouds[1].transform.position.x, 3);
		Assert.Equal(5, clouds[1].transform.position.y);
	}

	[Fact]
	public void SplashesPlayInTurnThenTheMenuLoads(){
		Stage.Clear();
		Host.SplashScene();
		Engine.Frame(0.1f);
		GameObject second = GameObject.Find("splashNgampus");
		Assert.True(GameObject.Find("splashIxdeza").animation.IsPlaying("SplashIxdeza"));
		// Fifteen frames in, the second splash still waits at y -20. Ten frames later it is at 0
		// and playing its own animation.
		Stage.Run(1.5f);
		Assert.Equal(-20, second.transform.position.y);
		Stage.Run(1);
		Assert.Equal(0, second.transform.position.y);
		Assert.True(second.animation.IsPlaying("SplashNgampus"));
		Stage.Run(1);
		Assert.Equal("", Application.loadedLevelName);
		Stage.Run(1);
		Assert.Equal("Main Menu Scene", Application.loadedLevelName);
	}

	[Fact]
	public void FadeInThenOutThenTheNextSceneLoads(){
		Stage.Clear();
		GameObject low = new GameObject("low", typeof(SpriteRenderer), typeof(TransitionEffect));
		low.transform.position = new Vector3(0, -8, 0);
		SpriteRenderer sprite = new GameObject("fade", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		sprite.color = new Color(1, 1, 1, 0.8f);
		TransitionEffect fade = sprite.gameObject.AddComponent<TransitionEffect>();
		fade.intro = fade.outro = true;
		fade.fadeDuration = 1;
		fade.sceneDuration = 4;
		fade.nextScene = "Next";
		// Four 0.25 s frames remove the object at y -8 and take the alpha from 0.8 to 0.2.
		Stage.Run(1, 0.25f);
		Assert.Null(GameObject.Find("low"));
		Assert.Equal(0.2f, sprite.color.a, 4);
		Stage.Run(3, 0.25f);
		Assert.Equal(0.6f, sprite.color.a, 4);
		// Twenty frames, five seconds, still leave the level unloaded. The twenty-first frame
		// loads "Next".
		Stage.Run(1, 0.25f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frame(0.25f);
		Assert.Equal("Next", Application.loadedLevelName);
	}

	[Fact]
	public void ScreenLoggerLogsItsScreen(){
		Stage.Clear();
		GoogleAnalyticsV3 analytics = Host.Analytics();
		ScreenLogger logger = new GameObject("logger").AddComponent<ScreenLogger>();
		logger.googleAnalytic = analytics;
		logger.screenName = "Game Scene";
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "screen Game Scene" }, analytics.hits);
	}

	[Fact]
	public void DisablerDeactivatesTheGivenObject(){
		Stage.Clear();
		GameObject panel = new GameObject("panel");
		// Disable acts at once, without a frame being run.
		new GameObject("disabler").AddComponent<GameObjectDisabler>().Disable(panel);
		Assert.False(panel.activeSelf);
	}
}
