/*
 * Plays levels as a user would and checks a level's life cycle: the intro's opening, the pattern
 * timer with its scoring and unlocks, contact with platforms, deaths on red walls or the top wall,
 * and endurance. Tests match the label, 3D text and sounds lines of the returned screen as
 * strings, and also read GameStateScript and PlayerPrefs. A pattern is ended by setting
 * levelTimeRemaining to 0.5 s and waiting a second.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>A level played from the menu: start, pattern timer, ball contacts, endurance.</summary>
public class LevelTests
{
	[Fact]
	public void CampaignStartsBalanceIntroWithWallsArrowMusicAndAFallingBall()
	{
		using (Game game = new Game())
		{
			// Without --debug-menu the level starts from the main menu: campaign select opens on
			// the intro, and start plays the button sound and the Balance music.
			Assert.Contains("label: Intro", game.Do("click campaign"));
			Assert.Contains("sounds: buttonSound, balanceMusic", game.Do("click start"));
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			Assert.Equal(LevelControllerScript.Campaign.Balance, GameStateScript.currentCampaign);
			Assert.Equal(0, GameStateScript.currentPattern);
			Assert.True(level.balanceParticleObject.active);
			Transform wall = level.platformWallLeft.transform;
			GameObject arrow = Game.Tagged("DragCWArrow");
			Transform ball = Game.Tagged("Ball").transform;
			float wallStartX = wall.position.x;
			// After 1 s the left wall has slid inward and the drag arrow shows, while the ball
			// stays hidden until it spawns at 2.5 s, with reverseCrashCymbal, at the centre (0, 0,
			// 0.5).
			game.Do("wait 1");
			Assert.True(wall.position.x > wallStartX);
			Assert.True(arrow.renderer.enabled);
			Assert.False(ball.renderer.enabled);
			Assert.Contains("sounds: reverseCrashCymbal", game.Do("wait 1.5"));
			Assert.True(ball.renderer.enabled);
			Assert.Equal(new Vector3(-8.25f, 0f, 0f), wall.position);
			Assert.Equal(new Vector3(0f, 0f, 0.5f), ball.position);
			// By 4 s the arrow is gone and the ball has fallen more than one unit.
			game.Do("wait 1.5");
			Assert.False(arrow.active);
			Assert.True(ball.position.y < -1f);
		}
	}

	[Fact]
	public void PatternTimerSetsUpTheNextPatternAndClearingFromTwoOnPaysAndUnlocks()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 1);
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			// With 0.5 s left and a second of waiting, pattern 1 gives way to 2 and 0.5 s of the
			// new one has passed, which the label shows as 44 s; index 2 is labelled Pattern - 1.
			level.levelTimeRemaining = 0.5f;
			string screen = game.Do("wait 1");
			Assert.Equal(2, GameStateScript.currentPattern);
			// Leaving pattern 1 pays nothing, while leaving pattern 2 pays 275, shown as 3D text,
			// and sets UnlockedPattern_0_3 to 1.
			Assert.Equal(0, GameStateScript.currentPoints);
			Assert.Contains("label: Pattern - 1 / Time remaining - 44 s", screen);
			Assert.Contains("label: Current score - 0 / High score - 0", screen);
			level.levelTimeRemaining = 0.5f;
			screen = game.Do("wait 1");
			Assert.Equal(3, GameStateScript.currentPattern);
			Assert.Equal(275, GameStateScript.currentPoints);
			Assert.Contains("3D text: Pattern Cleared!", screen);
			Assert.Contains("3D text: 275", screen);
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockedPattern_0_3"));
		}
	}

	[Fact]
	public void PlatformContactScoresChargesSoundsAndCounts()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			game.Do("wait 2.5");
			// Set just above the bottom wall, the ball lands within a second: a score shows, a
			// Bass1 note plays, and the hit counts once on the ball and once in the totals.
			Game.Tagged("Ball").transform.position = new Vector3(0f, -7.45f, 0.5f);
			string screen = game.Do("wait 1");
			Assert.Matches("3D text: [1-9][0-9]*\n", screen);
			Assert.Matches("sounds: .*Bass1[A-G]", screen);
			Assert.Equal(1, Game.Find<BallChargeColorScript>().hitsTaken);
			Assert.Equal(1, GameStateScript.totalPlatformContacts);
		}
	}

	[Fact]
	public void RedWallKillsTheBallWhichRespawnsAtTheCentre()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 2);
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			// Ending pattern 2 starts the red-wall phase between patterns, and the ball dies
			// against a wall within 3.5 s.
			level.levelTimeRemaining = 0.5f;
			game.Do("wait 1");
			Transform ball = Game.Tagged("Ball").transform;
			Assert.Matches("sounds: .*\\bcrashCymbal", game.Do("wait 3.5"));
			// The death is saved to PlayerPrefs at once, the score goes back to 0 after the 275
			// has reached the high score and campaignHighScores[0, 0], and the pattern timer
			// restarts.
			Assert.Equal(1, GameStateScript.totalDeaths);
			Assert.Equal(1, PlayerPrefs.GetInt("TotalDeaths"));
			Assert.Equal(0, GameStateScript.currentPoints);
			Assert.True(GameStateScript.highScore >= 275);
			Assert.Equal(GameStateScript.highScore, GameStateScript.campaignHighScores[0, 0]);
			Assert.InRange(level.levelTimeRemaining, 44f, 45f);
			Assert.Equal(new Vector3(0f, 0f, 0.5f), ball.position);
			Assert.Contains(UnityEngine.Object.FindObjectsOfType(typeof(DeactivateParticleSystemScript)), explosion => explosion.name == "Explosion(Clone)");
			// The ball comes back 2 s later, again with reverseCrashCymbal.
			Assert.Contains("sounds: reverseCrashCymbal", game.Do("wait 2"));
			Assert.True(ball.renderer.enabled);
		}
	}

	[Fact]
	public void TheTopWallHoldsABallThatAPlatformCarriesUpUntilItsResolverCrushesIt()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 1);
			Transform ball = Game.Tagged("Ball").transform;
			float lastAliveY = 0f;
			// Watches up to 30 s of pattern 1 in 0.1 s steps: while its collider is on, the ball
			// must stay within ±7.51, and a last live height near 7.5 shows that it died pressed
			// against the top.
			for (int i = 0; i < 300 && GameStateScript.totalDeaths == 0; i++)
			{
				game.Do("wait 0.1");
				if (!ball.collider.enabled)
					continue;
				Assert.InRange(ball.position.x, -7.51f, 7.51f);
				Assert.InRange(ball.position.y, -7.51f, 7.51f);
				lastAliveY = ball.position.y;
			}
			Assert.Equal(1, GameStateScript.totalDeaths);
			Assert.InRange(lastAliveY, 7.4f, 7.51f);
		}
	}

	[Fact]
	public void ABallTouchingTwoRedWallsInOneStepDiesOnce()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 2);
			game.Do("wait 2.5");
			// At (7.55, 7.55) the ball touches the right and top walls together, yet crashCymbal
			// plays once and one death is counted.
			Game.Tagged("Ball").transform.position = new Vector3(7.55f, 7.55f, 0.5f);
			Assert.Equal(1, Regex.Matches(game.Do("wait 0.1"), "\\bcrashCymbal").Count);
			Assert.Equal(1, GameStateScript.totalDeaths);
		}
	}

	[Fact]
	public void EnduranceShowsIntensityAndTimesAndIntensifiesWhenThePatternTimeRunsOut()
	{
		using (Game game = new Game())
		{
			// Balance pattern 2 is unlocked by hand so that endurance offers start on its opening
			// page.
			GameStateScript.unlockedPatterns[0, 2] = true;
			game.Do("click endurance");
			string screen = game.Do("click start");
			Assert.Equal(GameStateScript.GameMode.Endurance, GameStateScript.gameMode);
			Assert.Contains("label: Pattern - 1 / Intensity - 0 / Time passed - 0 s /  Best time - 0 s", screen);
			// In endurance, running the timer out pays 150, shows Pattern intensifying! and raises
			// the intensity by one.
			Game.Find<LevelControllerScript>().levelTimeRemaining = 0.5f;
			screen = game.Do("wait 1");
			Assert.Equal(150, GameStateScript.currentPoints);
			Assert.Contains("3D text: Pattern intensifying!", screen);
			Assert.Contains("Intensity - 1 / Time passed - 1 s", screen);
		}
	}
}
