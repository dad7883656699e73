/*
 * Plays four short scenes through the Game harness: a charged ball crashing then dying, points
 * from the same nudge early and late in a pattern, a wall settling under a moved parent, and
 * Escape on the statistics page.
 */
using UnityEngine;
using Xunit;

/// <summary>The four slips of the first commit, each through the script as the scene joins it.</summary>
public class SlipTests
{
	[Fact]
	public void ChargedBallSurvivesOneCrashThenDiesOnTheRedWallWhenItsGraceRunsOut()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 2);
			BallChargeColorScript charge = Game.Find<BallChargeColorScript>();
			game.Do("wait 2.5");
			for (int i = 0; i < charge.hitsPerCharge; i++)
				charge.ApplyHit();
			// On the wall the first crash scores 300 and spends the charge without a death;
			// staying two more seconds counts exactly one.
			charge.transform.position = new Vector3(-6.5f, -7.45f, 0.5f);
			Assert.Contains("3D text: 300\n", game.Do("wait 2"));
			Assert.Equal(0, GameStateScript.totalDeaths);
			Assert.Equal(0, charge.hitsTaken);
			game.Do("wait 2");
			Assert.Equal(1, GameStateScript.totalDeaths);
		}
	}

	[Fact]
	public void AHitEarlyInAPatternScoresMoreThanTheSameHitAtItsEnd()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			Transform ball = Game.Tagged("Ball").transform;
			game.Do("wait 6");
			// The same nudge at 6 and at 12.5 seconds is scored over 1.5 seconds each; the earlier
			// gain must be larger.
			ball.position += Vector3.up;
			int before = GameStateScript.currentPoints;
			game.Do("wait 1.5");
			int early = GameStateScript.currentPoints - before;
			game.Do("wait 5");
			ball.position += Vector3.up;
			before = GameStateScript.currentPoints;
			game.Do("wait 1.5");
			Assert.True(early > GameStateScript.currentPoints - before);
		}
	}

	[Fact]
	public void AShakenWallSettlesBackWhereItWasUnderAnOffsetParent()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			Transform wall = Game.Find<LevelControllerScript>().platformWallBottom.transform;
			// The parent moves one unit in x, yet the wall must settle back at world position (0,
			// -8.25, 0).
			wall.parent.position = new Vector3(1f, 0f, 0f);
			game.Do("wait 8");
			Assert.Equal(new Vector3(0f, -8.25f, 0f), wall.position);
		}
	}

	[Fact]
	public void EscapeOnTheStatisticsPageReturnsToTheMainMenu()
	{
		using (Game game = new Game())
		{
			// "plus" leads from the high-score page to statistics, where Escape must bring back
			// the main menu.
			Assert.Contains("label: Statistics", game.Do("click highScores", "click plus"));
			string screen = game.Do("key Escape");
			Assert.Contains("label: Super Gravity Ball!!!", screen);
			Assert.Contains("button 1: campaign", screen);
		}
	}
}
