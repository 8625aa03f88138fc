/*
 * Checks the world around the player: the score and high score, the scrolling pieces and their
 * removal when unseen, the climber's shuriken and the flyer's bounce. Scene stores a high score
 * and a scrolling speed of -30 before building the game scene, then runs one 0.1 s frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests {

	static player Scene(int highScore){
		Stage.Clear();
		PlayerPrefs.SetInt("HighScore", highScore);
		staticSpeed.scrollingSpeed = new Vector3(0, -30, 0);
		player ninja = Host.GameScene();
		Engine.Frame(0.1f);
		return ninja;
	}

	static string Result(string name){
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	[Fact]
	public void ScoreGrowsWhileAliveThenSavesABeatenHighScoreAndSlidesAway(){
		player ninja = Scene(5);
		// With Scene's frame included, 22 frames of 0.1 s have run, and the score is 11.
		Stage.Run(2.1f);
		Assert.Equal(11, scoreDisplayer.score, 3);
		Assert.Equal("11", GameObject.Find("Score").GetComponent<Text>().text);
		Host.Hit(ninja, "bee", "enemy");
		// After death the score stays at 11, which replaces the high score of 5 in PlayerPrefs and
		// in both result texts.
		Stage.Run(1);
		Assert.Equal(11, scoreDisplayer.score, 3);
		Assert.Equal(11, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal("11", Result("ResultScore"));
		Assert.Equal("11", Result("ResultHighScore"));
		Assert.True(GameObject.Find("Score").transform.position.x > 19);
		// The message is sent directly, and the label is gone after the next frame.
		GameObject.Find("Score").SendMessage("OnBecameInvisible");
		Engine.Frame(0.1f);
		Assert.Null(GameObject.Find("Score"));
	}

	[Fact]
	public void ALowerScoreLeavesTheHighScore(){
		Host.Hit(Scene(1000), "bee", "enemy");
		Engine.Frame(0.1f);
		Assert.Equal(1000, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal("1000", Result("ResultHighScore"));
	}

	[Fact]
	public void PiecesScrollWithTheSpeedAndGoWhenInvisible(){
		Scene(0);
		string[] pieces = { "tree", "leaf", "bean", "background" };
		float[] before = pieces.Select(name => GameObject.Find(name).transform.position.y).ToArray();
		Transform bound = GameObject.Find("bound").transform;
		bound.position = new Vector3(0, -99, 0);
		Engine.Frame(0.1f);
		// At speed -30, one 0.1 s frame moves the tree -3, the leaf twice that, the background a
		// ninth of it and the bean not at all. That frame also turns the speed to -30.01 and moves
		// the bound from y -99 to 48.
		Assert.Equal(-30.01f, staticSpeed.scrollingSpeed.y, 3);
		float[] moved = pieces.Select((name, i) => GameObject.Find(name).transform.position.y - before[i]).ToArray();
		Assert.Equal(-3, moved[0], 2);
		Assert.Equal(-6, moved[1], 2);
		Assert.Equal(0, moved[2]);
		Assert.Equal(-1f / 3, moved[3], 2);
		Assert.Equal(48, bound.position.y, 1);
		foreach(string name in pieces){
			GameObject.Find(name).SendMessage("OnBecameInvisible");
		}
		Engine.Frame(0.1f);
		Assert.All(pieces, name => Assert.Null(GameObject.Find(name)));
	}

	[Fact]
	public void ClimberThrowsAShurikenAboveScore1000AndTheFlyerBounces(){
		Scene(0);
		verticalMovementEnemy flyer = GameObject.Find("bee Enemy").GetComponent<verticalMovementEnemy>();
		// The flyer starts 0.3 to the right of a whole number from -6 to 5.
		float startX = flyer.transform.position.x - 0.3f;
		Assert.InRange(startX, -6, 5);
		Assert.Equal(System.Math.Round(startX), startX, 3);
		// No shuriken exists at score 1500 after 11 frames, but one exists after two more.
		scoreDisplayer.score = 1500;
		GameObject climber = (GameObject)Object.Instantiate(GameObject.Find("Climbing enemy"));
		Stage.Run(1.1f);
		Assert.Null(GameObject.Find("Peluru shuriken(Clone)"));
		Stage.Run(0.2f);
		Transform shuriken = GameObject.Find("Peluru shuriken(Clone)").transform;
		Engine.Frame(0.1f);
		Assert.Equal(new Vector3(-16, -16, -5), shuriken.GetComponent<shurikenEnemy>().target);
		Vector3 from = shuriken.position;
		Engine.Frame(0.1f);
		Vector3 step = shuriken.position - from;
		// Each 0.1 s frame moves the shuriken 4 units, which is 40 per second.
		Assert.Equal(4, System.Math.Sqrt(step.x * step.x + step.y * step.y + step.z * step.z), 3);
		Stage.Run(3.8f);
		Assert.NotNull(GameObject.Find("Peluru shuriken(Clone)"));
		Engine.Frame(0.1f);
		Assert.Null(GameObject.Find("Peluru shuriken(Clone)"));

		Assert.Contains(flyer.mat.mainTexture, flyer.runTextures);
		// Beyond x 8.5 or -8.5 the flyer turns back, and its x scale sign follows its direction.
		flyer.transform.position = new Vector3(8.5f, 0, 0);
		Stage.Run(0.4f);
		Assert.True(flyer.moveMentSpeed < 0);
		Assert.True(flyer.transform.localScale.x > 0);
		flyer.transform.position = new Vector3(-8.5f, 0, 0);
		Stage.Run(0.4f);
		Assert.True(flyer.moveMentSpeed > 0);
		Assert.True(flyer.transform.localScale.x < 0);
		// With health at 0 the flyer stops moving.
		player.health = 0;
		float x = flyer.transform.position.x;
		Stage.Run(0.5f);
		Assert.Equal(x, flyer.transform.position.x);
	}
}
