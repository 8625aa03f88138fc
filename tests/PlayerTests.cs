/*
 * Drives the player through taps and hits, checking jumps between the walls, the shield, death and
 * the power-up earned by two kills of one kind. Every test starts from Ninja, which clears the
 * stage, builds the game scene and runs one 0.1 s frame before any assertion. Host.Hit is given
 * the other object's name and tag.
 */
using UnityEngine;
using Xunit;

public class PlayerTests {

	static player Ninja(){
		Stage.Clear();
		player ninja = Host.GameScene();
		Engine.Frame(0.1f);
		return ninja;
	}

	/// <summary>
	/// Returns the name of the player material's texture, which the tests match by prefix to tell
	/// run, jump, fall and bird frames apart.
	/// </summary>
	static string Shown(player ninja){
		return ninja.GetComponent<Renderer>().material.mainTexture.name;
	}

	[Fact]
	public void TapJumpsToTheOtherWallOnlyWhenNoAnimationPlays(){
		player ninja = Ninja();
		Assert.True(ninja.runAudio.isPlaying);
		Assert.StartsWith("run", Shown(ninja));
		Engine.Press(KeyCode.Space);
		Engine.Frame(0.1f);
		Assert.False(ninja.isLeft);
		Assert.Equal(-6, ninja.transform.localScale.x);
		Assert.True(ninja.animation.IsPlaying("leftToRightJump"));
		Assert.True(ninja.jumpAudio.isPlaying);
		// A second tap while the first jump still plays is ignored, so isLeft stays false.
		Engine.Press(KeyCode.Space);
		Engine.Frame(0.1f);
		Assert.False(ninja.isLeft);
		// Four 0.1 s frames let the jump end, so the click is taken and sends the ninja back left
		// with the x scale flipped to 6.
		Stage.Run(0.4f);
		Engine.Press(KeyCode.Mouse0);
		Engine.Frame(0.1f);
		Assert.True(ninja.isLeft);
		Assert.Equal(6, ninja.transform.localScale.x);
		Assert.True(ninja.animation.IsPlaying("rightToLeftJump"));
		ninja.transform.position = new Vector3(0, 0, -5);
		Engine.Frame(0.1f);
		Assert.StartsWith("jump", Shown(ninja));
	}

	[Fact]
	public void ShieldTakesOneHitThenAHitKills(){
		player ninja = Ninja();
		// A "shield" tagged Untagged is picked up rather than fought. The next enemy hit spends it
		// and leaves health at 1.
		Host.Hit(ninja, "shield", "Untagged");
		Assert.True(ninja.shiledRender.enabled);
		Assert.Equal(1, shieldPosition.transisitionState);
		Host.Hit(ninja, "curut", "enemy");
		Assert.False(ninja.shiledRender.enabled);
		Assert.Equal(0, shieldPosition.transisitionState);
		Assert.Equal(1, player.health);

		Host.Hit(ninja, "bee", "enemy");
		Assert.Equal(0, player.health);
		Assert.Equal(new Vector3(0, 20, 0), staticSpeed.scrollingSpeed);
		Assert.Equal(RigidbodyConstraints.None, ninja.GetComponent<Rigidbody>().constraints);
		Assert.True(ninja.GetComponent<Rigidbody>().velocity.x > 0);
		Assert.False(ninja.runAudio.isPlaying);
		Assert.True(ninja.deathAudio.isPlaying);
		Engine.Frame(0.1f);
		Assert.True(ninja.animation.IsPlaying("leftToDie"));
		Assert.StartsWith("fall", Shown(ninja));
		// Nine frames later the play-again menu shows while the body is still drawn. Two seconds
		// after that, scrolling has stopped and the renderer is off.
		Stage.Run(0.9f);
		Assert.True(ninja.playAgainMenu.activeSelf);
		Assert.True(ninja.GetComponent<Renderer>().enabled);
		Stage.Run(2);
		Assert.Equal(new Vector3(0, 0, 0), staticSpeed.scrollingSpeed);
		Assert.False(ninja.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void DuringAJumpOnlyTheNamedKindsKill(){
		player ninja = Ninja();
		Engine.Press(KeyCode.Space);
		Engine.Frame(0.1f);
		Host.Hit(ninja, "bee", "enemy");
		Assert.Equal(1, player.health);
		Host.Hit(ninja, "Shooter", "enemy");
		Assert.Equal(0, player.health);
	}

	[Fact]
	public void TwoKillsOfAKindStartThePowerUpUntilItsAnimationEnds(){
		player ninja = Ninja();
		// Each shield takes the bee that follows, so both bees count as kills and health stays 1.
		Host.Hit(ninja, "shield", "Untagged");
		Host.Hit(ninja, "bee", "enemy");
		Host.Hit(ninja, "shield", "Untagged");
		Host.Hit(ninja, "bee", "enemy");
		Assert.Equal(2, ninja.powerCount);
		Assert.Equal(2, Time.timeScale);
		Assert.Equal(2, shieldPosition.transisitionState);
		Assert.True(ninja.animation.IsPlaying("powerAnimation1"));
		Engine.Frame(0.1f);
		Assert.StartsWith("bird", Shown(ninja));
		Stage.Run(5);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, ninja.powerCount);
		Assert.False(ninja.isLeft);
		Assert.Equal(new Vector3(-6f, -5.81f, 0.3f), ninja.transform.localScale);
		Assert.Equal(1, shieldPosition.transisitionState);
		Assert.Equal(1, player.health);
	}

	[Fact]
	public void AKillOfAnotherKindResetsThePowerCount(){
		player ninja = Ninja();
		Engine.Press(KeyCode.Space);
		Engine.Frame(0.1f);
		Host.Hit(ninja, "bee", "enemy");
		// With a "layangan" kill between two bees, the count is 0. Only a second bee in a row
		// brings it to 2.
		Host.Hit(ninja, "layangan", "enemy");
		Host.Hit(ninja, "bee", "enemy");
		Assert.Equal(0, ninja.powerCount);
		Host.Hit(ninja, "bee", "enemy");
		Assert.Equal(2, ninja.powerCount);
	}
}
