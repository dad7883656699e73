/*
 * Drives a running game through a disposable Game harness to check pattern set-up, platform
 * spawners and their bounds, endurance intensity and campaign completion. Each test either
 * launches a campaign and pattern directly or clicks through menus. It then advances time with
 * "wait" commands given to Do and asserts on scene objects, static GameStateScript fields and the
 * text Do returns. Throughout, a pattern is cleared by setting levelTimeRemaining to 0.01 and
 * waiting a few frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Every campaign's patterns, the spawners and pools, endurance and the end of a campaign.</summary>
public class PatternTests
{
	/// <summary>
	/// Returns the active instantiated copies of a prefab. FindObjectsOfType yields only active
	/// objects that carry LinearKinematicMovementScript, and Unity names each Instantiate copy with
	/// a "(Clone)" suffix. Arrays taken here keep their objects, so later reads of .active on them
	/// see pieces that have since been deactivated.
	/// </summary>
	static GameObject[] Active(string _rootName)
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(LinearKinematicMovementScript)).Select(script => ((Component)script).gameObject).Where(root => root.name == _rootName + "(Clone)").ToArray();
	}

	[Fact]
	public void EveryPatternOfEveryCampaignIsSetUpInTurnWithoutThrowing()
	{
		// Index of the last pattern in each of the five campaigns; campaign 0 runs patterns 0
		// through 14.
		int[] lastPatterns = { 14, 12, 14, 13, 12 };
		using (Game game = new Game("--debug-menu"))
		{
			for (int campaign = 0; campaign < 5; campaign++)
			{
				game.Launch(campaign, 0);
				LevelControllerScript level = Game.Find<LevelControllerScript>();
				for (int pattern = 0; pattern <= lastPatterns[campaign]; pattern++)
				{
					Assert.Equal(pattern, GameStateScript.currentPattern);
					game.Do("wait 4");
					// A death in these frames restarts the timer, so the pattern gets another try.
					for (int tries = 0; tries < 3 && GameStateScript.currentPattern == pattern; tries++)
					{
						// Leaving 0.01 seconds lets the timer run out during the 0.04-second wait,
						// which clears the pattern.
						level.levelTimeRemaining = 0.01f;
						game.Do("wait 0.04");
					}
				}
				Assert.True(level.GetIsCampaignFinished());
				game.Do("key Escape", "click Exit");
			}
		}
	}

	[Fact]
	public void TrackSpawnerTakesPlatformsAtItsPeriodMovesFadesInAndDespawnsThem()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// Campaign 0, pattern 1 runs the track spawner; after 2.1 seconds exactly one Platform
			// copy is out.
			game.Launch(0, 1);
			game.Do("wait 2.1");
			GameObject first = Assert.Single(Active("Platform"));
			// The root moves, while its child tagged Platform carries the scale and the fade, so
			// size and colour are read from the child.
			Transform piece = first.transform.Cast<Transform>().First(child => child.tag == "Platform");
			Assert.InRange(first.transform.position.x, -7f, 7f);
			// With precision 0 both sides are rounded to whole units, so the root need only be
			// within half a unit of y -12.
			Assert.Equal(-12f, first.transform.position.y, 0);
			Assert.Equal(new Vector3(5f, 0.5f, 1f), piece.localScale);
			game.Do("wait 2");
			Assert.Equal(2, Active("Platform").Length);
			// Expected -12 + 2.1 × 1.25 = -9.375, compared after both sides are rounded to one
			// decimal.
			Assert.Equal(-12f + 2.1f * 1.25f, first.transform.position.y, 1);
			game.Do("wait 1.5");
			// At 2.1 + 2 + 1.5 = 5.6 seconds the piece is fading in.
			Assert.Equal(ColorScript.FadeState.In, piece.GetComponent<ColorScript>().fadeState);
			game.Do("wait 13.5");
			// By 19.1 seconds the copy has its DespawnScript on, and a second later root and child
			// are inactive, not destroyed, so the same references can still be read.
			Assert.True(first.GetComponent<DespawnScript>().enabled);
			game.Do("wait 1");
			Assert.False(first.active);
			Assert.False(piece.gameObject.active);
		}
	}

	[Fact]
	public void SpawnersPlaceAtRandomOrAtTheirOriginMixKindsAndTheBoundsReturnStrays()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			// The left spawner is retuned so the checks below can bound its copies: ice at
			// probability 1, widths 1 to 3, heights 0.5 to 1, rotations within ±30 degrees.
			PlatformSpawnScript left = level.platformLeftSpawner.GetComponent<PlatformSpawnScript>();
			left.spawnPeriod = 0.1f;
			left.movementSpeedModifier = 1f;
			left.minWidth = 1f;
			left.maxWidth = 3f;
			left.minHeight = 0.5f;
			left.maxHeight = 1f;
			left.minRotation = -30f;
			left.maxRotation = 30f;
			left.isSpawningIceBlocks = true;
			left.spawnIceBlockProbability = 1f;
			PlatformSpawnScript bottom = level.platformBottomSpawner.GetComponent<PlatformSpawnScript>();
			bottom.spawnPeriod = 0.05f;
			bottom.spawnAtOriginOnly = true;
			bottom.isFullRandom = true;
			bottom.movementSpeedModifier = 1f;
			level.platformLeftSpawner.active = true;
			level.platformBottomSpawner.active = true;
			game.Do("wait 2.03");
			// x below -9 keeps only the left spawner's pieces, since the bottom spawner places at
			// its origin and its copies would otherwise be counted.
			GameObject[] ice = Active("IcePlatform").Where(root => root.transform.position.x < -9f).ToArray();
			Assert.InRange(ice.Length, 10, 11);
			Assert.InRange(Active("Platform").Count(root => root.transform.position.x < -9f), 10, 11);
			Assert.True(ice.Select(root => root.transform.position.y).Distinct().Count() > 5);
			foreach (GameObject root in ice)
			{
				Transform piece = root.transform.Cast<Transform>().First(child => child.tag == "Platform");
				Assert.InRange(root.transform.position.y, -7f, 7f);
				Assert.InRange(piece.localScale.x, 1f, 3f);
				Assert.InRange(piece.localScale.y, 0.5f, 1f);
				// Vector3.Angle is unsigned, so a rotation anywhere in -30 to 30 degrees gives 0
				// to 30; the extra 0.01 absorbs float error.
				Assert.InRange(Vector3.Angle(Vector3.right, piece.rotation * Vector3.right), 0f, 30.01f);
			}
			string[] kinds = { "NullificationPlatform", "InwardGravityPlatform", "OutwardGravityPlatform" };
			foreach (string kind in kinds)
				Assert.All(Active(kind), root => Assert.Equal(0f, root.transform.position.x, 3));
			// Assert.All passes on an empty array, so this makes sure at least one of the three
			// kinds was spawned and checked.
			Assert.NotEmpty(kinds.SelectMany(Active));

			GameObject stray = ice[0];
			Transform strayPiece = stray.transform.Cast<Transform>().First(child => child.tag == "Platform");
			// y 30 is outside the bounds; within 0.04 seconds both the root and its child must be
			// deactivated.
			stray.transform.position = new Vector3(0f, 30f, 0f);
			game.Do("wait 0.04");
			Assert.False(stray.active);
			Assert.False(strayPiece.gameObject.active);
		}
	}

	[Fact]
	public void FixedPiecesAppearWhereThePatternSaysAndGoWhenTheNextIsSetUp()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// Campaign 4, pattern 2 places its fixed pieces at once: 18 wormholes and 4 bars, one
			// bar at (-3, 0, 0.6) stretched 15 units tall.
			game.Launch(4, 2);
			GameObject[] wormholes = Active("WormholePlatform");
			Assert.Equal(18, wormholes.Length);
			Assert.Contains(wormholes, root => root.transform.position == new Vector3(6f, -6f, 0f));
			GameObject[] bars = Active("Platform");
			Assert.Equal(4, bars.Length);
			Transform bar = bars.Single(root => root.transform.position == new Vector3(-3f, 0f, 0.6f)).transform.Cast<Transform>().First(child => child.tag == "StaticPlatform");
			Assert.Equal(new Vector3(1f, 15f, 0.75f), bar.localScale);
			game.Do("wait 1");
			Assert.Equal(1f, bar.renderer.material.color.a, 2);
			// Cutting the timer sets up the next pattern, which must deactivate every piece
			// captured above and place its own 6 wormholes and 2 bars.
			Game.Find<LevelControllerScript>().levelTimeRemaining = 0.01f;
			game.Do("wait 1.5");
			Assert.All(wormholes.Concat(bars), root => Assert.False(root.active));
			Assert.Equal(6, Active("WormholePlatform").Length);
			Assert.Equal(2, Active("Platform").Length);
		}
	}

	[Fact]
	public void EnduranceSpeedsUpItsSpawnersKeepsItsPiecesAndADeathResetsTheIntensity()
	{
		using (Game game = new Game())
		{
			GameStateScript.unlockedPatterns[4, 3] = true;
			game.Do("click endurance", "click transference", "click plus");
			game.Do("click start");
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			PlatformSpawnScript spawner = level.platformLeftSpawner.GetComponent<PlatformSpawnScript>();
			GameObject[] pieces = Active("WormholePlatform").Concat(Active("Platform")).ToArray();
			Assert.Equal(8, pieces.Length);
			// Each cut of the timer raises intensity by one; after two, the spawner's modifier is
			// 1.65.
			for (int i = 1; i <= 2; i++)
			{
				level.levelTimeRemaining = 0.01f;
				Assert.Contains("Intensity - " + i, game.Do("wait 0.1"));
			}
			Assert.Equal(1.65f, spawner.movementSpeedModifier, 3);
			Assert.All(pieces, root => Assert.True(root.active));
			game.Do("wait 2");
			int score = GameStateScript.currentPoints;
			// Score and rounded survival time are read before the death so they can be matched
			// against rank 0 of the endurance tables.
			int seconds = Mathf.RoundToInt(level.levelTimePassed);
			Game.Tagged("Ball").GetComponent<BallHitResolutionScript>().Die();
			// A death drops intensity to 0 and the modifier back to 1.5, while the fixed pieces
			// stay active.
			Assert.Contains("Intensity - 0", game.Do("wait 0.1"));
			Assert.Equal(1.5f, spawner.movementSpeedModifier);
			Assert.Equal(seconds, GameStateScript.enduranceBestTimes[4, 3, 0]);
			Assert.Equal(score, GameStateScript.enduranceHighScores[4, 3, 0]);
			Assert.All(pieces, root => Assert.True(root.active));
		}
	}

	[Fact]
	public void AnEnduranceDeathReappliesFluxPatternOneWithoutAnotherGravityCube()
	{
		using (Game game = new Game("--debug-menu"))
		{
			GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
			game.Launch(3, 1);
			Assert.Single(Active("InwardGravityPlatform"));
			game.Do("wait 1");
			// The death reapplies the pattern; the second Single check fails if that adds another
			// inward gravity cube.
			Game.Tagged("Ball").GetComponent<BallHitResolutionScript>().Die();
			game.Do("wait 0.1");
			Assert.Single(Active("InwardGravityPlatform"));
		}
	}

	[Fact]
	public void ClearingTheLastPatternCompletesTheCampaignAndADeathThenEndsTheGame()
	{
		using (Game game = new Game())
		{
			// With patterns 0 to 13 unlocked, one cut of the timer after starting completes the
			// campaign and saves UnlockedPattern_0_14.
			for (int pattern = 0; pattern <= 13; pattern++)
				GameStateScript.unlockedPatterns[0, pattern] = true;
			Assert.Contains("label: Pattern - 12", game.Do("click campaign"));
			game.Do("click start");
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			level.levelTimeRemaining = 0.01f;
			string screen = game.Do("wait 1");
			Assert.Contains("3D text: Balance achieved!", screen);
			Assert.Contains("3D text: Congratulations!!!", screen);
			Assert.True(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Balance));
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockedPattern_0_14"));
			Transform wall = level.platformWallTop.transform;
			Vector3 wallAt = wall.position;
			game.Do("wait 1.2");
			// Moving the ball to x 7.5 brings the death that ends the game; within a second come
			// the crash cymbal, the raised top wall and a background pushed past z 5.
			Game.Tagged("Ball").transform.position = new Vector3(7.5f, 0f, 0.5f);
			Assert.Contains("crashCymbal", game.Do("wait 1"));
			Assert.True(wall.position.y > wallAt.y);
			Assert.True(level.backgroundObject.transform.position.z > 5f);
			// About 13.5 seconds later scene 1 loads with the top wall active at y 20, and 0.6
			// seconds after that scene 0, where the main menu is found.
			Assert.Contains("scene 1", game.Do("wait 13.5"));
			Assert.True(wall.gameObject.activeInHierarchy);
			Assert.Equal(20f, wall.position.y, 2);
			Assert.Contains("scene 0", game.Do("wait 0.6"));
			game.Do("click campaign");
			Assert.Equal("balanceCompleteActiveTexture", Game.Find<MainMenuScript>().balanceGuiStyle.normal.background.name);
		}
	}

	[Fact]
	public void ClearingPatternFiveUnveilsAndUnlocksTheNextCampaign()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// Clearing campaign 2's pattern 5 shows the Flux message and unlocks campaign 3's
			// first pattern in memory and in PlayerPrefs.
			game.Launch(2, 5);
			Game.Find<LevelControllerScript>().levelTimeRemaining = 0.01f;
			Assert.Contains("3D text: Flux generated...", game.Do("wait 1"));
			Assert.True(GameStateScript.unlockedPatterns[3, 0]);
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockedPattern_3_0"));
		}
	}

	[Fact]
	public void PolymorphismCyclesBlankTransitionAndTheRolledPattern()
	{
		using (Game game = new Game())
		{
			GameStateScript.currentCampaign = LevelControllerScript.Campaign.Polymorphism;
			// Loading scene 1 with Polymorphism set starts on the transition pattern: the right
			// wall is deadly, the bottom wall is a platform and the timer is near 15 seconds.
			Application.LoadLevel(1);
			game.Do("wait 0.04");
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			Assert.Equal(GameStateScript.PolymorphicPatternState.TransitionPattern, GameStateScript.polyPatternState);
			Assert.Equal("DeathObject", level.platformWallRight.tag);
			Assert.Equal("Platform", level.platformWallBottom.tag);
			Assert.InRange(level.levelTimeRemaining, 14.9f, 15f);
			// After the 15-second transition a campaign other than Polymorphism and Transference
			// and a pattern from 2 to 12 have been rolled.
			game.Do("wait 15");
			Assert.Equal(GameStateScript.PolymorphicPatternState.ActualPattern, GameStateScript.polyPatternState);
			Assert.NotEqual(LevelControllerScript.Campaign.Polymorphism, GameStateScript.currentCampaign);
			Assert.NotEqual(LevelControllerScript.Campaign.Transference, GameStateScript.currentCampaign);
			int rolled = GameStateScript.randomValueForPolymorphicPattern;
			Assert.Equal(rolled, GameStateScript.currentPattern);
			Assert.InRange(rolled, 2, 12);
			Assert.InRange(level.levelTimeRemaining, 14.9f, 15f);
			// Clearing the rolled pattern moves to the blank pattern, keeps the pattern number and
			// sets a timer above 15 seconds.
			level.levelTimeRemaining = 0.01f;
			game.Do("wait 0.04");
			Assert.Equal(GameStateScript.PolymorphicPatternState.BlankPattern, GameStateScript.polyPatternState);
			Assert.Equal(rolled, GameStateScript.currentPattern);
			Assert.True(level.levelTimeRemaining > 15f);
		}
	}
}
