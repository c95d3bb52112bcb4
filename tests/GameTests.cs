/*
 * Tests the game through Program's static scene: each test rebuilds it with loadScene, plays
 * frames with playFrame or sends messages straight to components, and reads positions, velocities
 * and texts back by name through Find. Scene, Input and Application state are static and shared,
 * so every test starts with loadScene.
 */
using System;
using UnityEngine;
using Xunit;
using static Program;
using static UnityEngine.GameObject;

/// <summary>One test a job of the game, through the scene and the frames that the program plays.</summary>
public class GameTests {
	private static Rigidbody ballBody() => Find("Ball").GetComponent<Rigidbody>();

	/// <summary>Plays a frame in which the ball goes from beside a goal (side 1: Goal1, -1: Goal2) into it.</summary>
	private static void shoot(int side) {
		// From x 9.8 at speed 5 and deltaTime 0.1, the ball reaches 10.3, which is past 10, so
		// moveBall hands it to Goal1; side -1 mirrors this to Goal2.
		Find("Ball").transform.position = new Vector3(9.8f * side, 0, 0);
		ballBody().velocity = new Vector3(5 * side, 0, 0);
		playFrame("");
	}

	private static void assertLaunchedFromCentre() {
		Assert.Equal(new Vector3(0, 0, 0), Find("Ball").transform.position);
		Assert.Equal(5, Math.Abs(ballBody().velocity.x));
		Assert.Equal(5, Math.Abs(ballBody().velocity.y));
	}

	[Fact]
	public void BallLeavesTheCentreOnADiagonal() {
		loadScene();
		assertLaunchedFromCentre();
	}

	[Fact]
	public void EachBumperMovesByItsOwnAxisAndIsHeldAtTheEdge() {
		loadScene();
		playFrame("Vertical=1");
		playFrame("Vertical2=-0.5");
		Assert.Equal(0.5, height("Bumper1"), 4);
		Assert.Equal(-0.25, height("Bumper2"), 4);
		// Above the edge, one upward frame is expected to leave the bumper held at 6.5.
		Find("Bumper1").transform.position.y = 9;
		playFrame("Vertical=1");
		Assert.Equal(6.5f, height("Bumper1"));
	}

	[Fact]
	public void GoalCountsForItsOwnerShowsOnItsScoreAndRelaunches() {
		loadScene();
		shoot(1);
		shoot(1);
		shoot(-1);
		Assert.Equal("2", text("Score1"));
		Assert.Equal("1", text("Score2"));
		assertLaunchedFromCentre();
		// A collider on a bumper, not on the tagged ball, must leave the count at 2.
		Find("Goal1").SendMessage("OnCollisionEnter", new Collision { collider = Find("Bumper1").AddComponent<Collider>() });
		Assert.Equal(2, Find("Goal1").GetComponent<Goal>().goals);
	}

	[Theory]
	[InlineData(1, "Goal1", "Player 1 Wins!")]
	[InlineData(-1, "Goal2", "Player 2 Wins!")]
	public void FifthGoalNamesTheWinnerAndHaltsTheBall(int side, string goal, string message) {
		loadScene();
		// With four goals already, this shot makes the fifth.
		Find(goal).GetComponent<Goal>().goals = 4;
		shoot(side);
		Assert.Equal(message, text("Winner"));
		Assert.Equal(new Vector3(0, 0, 0), Find("Ball").transform.position);
		Assert.Equal(new Vector3(0, 0, 0), ballBody().velocity);
	}

	[Fact]
	public void RRestartsTheMatchAndEscapeQuits() {
		loadScene();
		shoot(1);
		playFrame("R");
		Assert.Equal("0", text("Score1"));
		playFrame("Escape");
		// loadScene does not clear this flag.
		Assert.True(Application.quitRequested);
	}
}
