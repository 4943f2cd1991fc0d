/*
 * Drives the game through Program.Load and Program.Play and checks the static state they leave.
 * Each test sets Scene.currentScene and Player.playerScore before loading, because these statics
 * and GameObject.all outlive a single test.
 */
using UnityEngine;
using Xunit;

public class GameTests {

	/// <summary>
	/// Returns null for the title and end screens, where Load builds no player.
	/// </summary>
	static Player Load (int level, int score = 0)
	{
		Scene.currentScene = level;
		Player.playerScore = score;
		Program.Load (level);
		return Program.player;
	}

	[Fact]
	public void SpaceOnTitleStartsLevelOne ()
	{
		Load (0);
		Program.Play ("space");
		Assert.Equal (1, Scene.currentScene);
		Assert.Equal ("10 Left", Program.player.currentSceneFlowersLeft.text);
	}

	[Fact]
	public void RunsAtMaxSpeedAndFacesTheWay ()
	{
		Player player = Load (1);
		Program.Play ("left");
		// -2 after ten frames of 0.02 s means an x velocity of -10 throughout.
		Assert.Equal (-2, player.transform.position.x, 3);
		Assert.Equal (-1, player.transform.localScale.x);
		Program.Play ("right");
		Assert.Equal (1, player.transform.localScale.x);
	}

	[Fact]
	public void JumpsOnceMoreInTheAirAndNoThirdTime ()
	{
		Rigidbody2D body = Load (1).GetComponent<Rigidbody2D> ();
		Program.Play ("space");
		Program.Play ("space");
		float velocity = body.velocity.y;
		Assert.True (velocity < 10);
		Program.Play ("space");
		Assert.True (body.velocity.y < velocity);
	}

	[Fact]
	public void FlowersRaiseScoreAndSpeedAndCountDown ()
	{
		Player player = Load (1);
		Program.Play ("flower");
		Assert.Equal ("9 Left", player.currentSceneFlowersLeft.text);
		for (int i = 2; i <= 10; i++)
			Program.Play ("flower");
		Assert.Equal (10, Player.playerScore);
		Assert.Equal (40, player.maxSpeed);
		Assert.Null (GameObject.Find ("flower"));
		Assert.Equal ("Go For The Exit!", player.currentSceneFlowersLeft.text);
	}

	[Fact]
	public void DoorOpensWithEveryFlowerAndTheLastLeadsToTheEnd ()
	{
		// Level 1 holds ten flowers, so score 9 leaves the door shut until one more flower is
		// picked up. Going through then moves on to level 2 and resets the score to 0.
		Load (1, 9);
		Program.Play ("door");
		Assert.Equal (1, Scene.currentScene);
		Program.Play ("flower");
		Program.Play ("door");
		Assert.Equal (2, Scene.currentScene);
		Assert.Equal (0, Player.playerScore);
		// Level 4 with score 11 leads to scene 5, the end screen.
		Load (4, 11);
		Program.Play ("door");
		Assert.Equal (5, Scene.currentScene);
	}

	[Fact]
	public void SpikesResetScoreAndRestartTheLevel ()
	{
		Load (1);
		Program.Play ("flower");
		Program.Play ("spikes");
		Assert.Equal (0, Player.playerScore);
		// The restart rebuilds all ten flowers, including the one picked up.
		Assert.Equal (10, GameObject.all.FindAll (o => o.name == "flower").Count);
	}

	[Fact]
	public void ReturnOnTheEndGoesToTitleWithOneSceneController ()
	{
		Load (5);
		Program.Play ("return");
		Assert.Equal (0, Scene.currentScene);
		// Every load adds a scene controller, yet exactly one must remain.
		Assert.Single (GameObject.all, o => o.GetComponent<SceneController> ());
		Program.Play ("space");
		Assert.Equal (1, Scene.currentScene);
	}

	[Fact]
	public void EscapeQuits ()
	{
		Load (0);
		Program.Play ("escape");
		Assert.True (Application.quit);
	}
}
