/*
 * Calls GameStateScript's static rules directly, without launching a level, and checks the
 * in-memory tables and the PlayerPrefs keys they write. UpdateHighScores takes the seconds
 * survived and reads currentPoints, and in endurance mode also currentPattern. Campaign indexes
 * used here are Perpetuity 1, Nullification 2, Flux 3 and Transference 4.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules of GameStateScript that the menus and the level rest on.</summary>
public class RuleTests
{
	[Fact]
	public void CampaignTableKeepsTheFiveBestInDescendingOrderAndSavesThem()
	{
		using (Game game = new Game())
		{
			GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux;
			// Seven scores go in; the row keeps 400, 300, 300, 200, 100, both tied 300s included,
			// and drops 50 and 10.
			foreach (int points in new[] { 100, 300, 200, 50, 400, 10, 300 })
			{
				GameStateScript.currentPoints = points;
				GameStateScript.UpdateHighScores(0);
			}
			Assert.Equal(new[] { 400, 300, 300, 200, 100 }, Row(GameStateScript.campaignHighScores));
			GameStateScript.currentPoints = 100;
			GameStateScript.UpdateHighScores(0);
			Assert.Equal(100, GameStateScript.campaignHighScores[3, 4]);
			// Rank 1 of row 3 is saved as CampaignScore_3_1; row 0, another campaign, stays 0.
			Assert.Equal(300, PlayerPrefs.GetInt("CampaignScore_3_1"));
			Assert.Equal(0, GameStateScript.campaignHighScores[0, 0]);
		}
	}

	/// <summary>
	/// Copies the five columns of row 3, the Flux row, so the row can be compared as one array.
	/// </summary>
	static int[] Row(int[,] _table)
	{
		int[] row = new int[5];
		for (int i = 0; i < 5; i++)
			row[i] = _table[3, i];
		return row;
	}

	[Fact]
	public void EnduranceTableRanksBySurvivalTimeAndKeepsEachScoreWithItsTime()
	{
		using (Game game = new Game())
		{
			GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
			GameStateScript.currentCampaign = LevelControllerScript.Campaign.Perpetuity;
			GameStateScript.currentPattern = 4;
			// Pairs of seconds and points; ranked by time they become 60/100, 45/900, 30/500, so a
			// higher score does not lift a shorter run.
			int[,] runs = { { 30, 500 }, { 60, 100 }, { 45, 900 } };
			for (int run = 0; run < 3; run++)
			{
				GameStateScript.currentPoints = runs[run, 1];
				GameStateScript.UpdateHighScores(runs[run, 0]);
			}
			Assert.Equal(60, GameStateScript.enduranceBestTimes[1, 4, 0]);
			Assert.Equal(100, GameStateScript.enduranceHighScores[1, 4, 0]);
			Assert.Equal(45, GameStateScript.enduranceBestTimes[1, 4, 1]);
			Assert.Equal(900, GameStateScript.enduranceHighScores[1, 4, 1]);
			Assert.Equal(30, GameStateScript.enduranceBestTimes[1, 4, 2]);
			Assert.Equal(0, GameStateScript.enduranceBestTimes[1, 3, 0]);
			Assert.Equal(900, PlayerPrefs.GetInt("EnduranceScore_1_4_1"));
		}
	}

	[Fact]
	public void PatternsAdvanceOnlyThroughUnlockedOnesSkippingTheSecondIntroAndStopAtTheEnd()
	{
		using (Game game = new Game())
		{
			// With only pattern 1 unlocked progress stays at 0; with 1, 2, 3 and 5 it stops at 3,
			// since 4 is locked.
			GameStateScript.currentCampaign = LevelControllerScript.Campaign.Nullification;
			GameStateScript.unlockedPatterns[2, 1] = true;
			GameStateScript.SetCurrentPatternToPlayerProgress();
			Assert.Equal(0, GameStateScript.currentPattern);
			GameStateScript.unlockedPatterns[2, 2] = true;
			GameStateScript.unlockedPatterns[2, 3] = true;
			GameStateScript.unlockedPatterns[2, 5] = true;
			GameStateScript.SetCurrentPatternToPlayerProgress();
			Assert.Equal(3, GameStateScript.currentPattern);
			Assert.True(GameStateScript.CanIncrementPattern(false));
			Assert.False(GameStateScript.CanIncrementPattern(true));
			// Unlocking everything takes progress to 13, from which no step is allowed.
			GameStateScript.unlockAllLevels = true;
			GameStateScript.SetCurrentPatternToPlayerProgress();
			Assert.Equal(13, GameStateScript.currentPattern);
			Assert.False(GameStateScript.CanIncrementPattern(false));
			GameStateScript.currentCampaign = LevelControllerScript.Campaign.Polymorphism;
			Assert.True(GameStateScript.CanIncrementPattern(false));
			Assert.False(GameStateScript.CanIncrementPattern(true));
		}
	}

	[Fact]
	public void ClearingAPatternUnlocksItOnceAndPatternSixOpensTheNextCampaign()
	{
		using (Game game = new Game())
		{
			GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux;
			GameStateScript.currentPattern = 6;
			GameStateScript.UpdateUnlockedPatterns();
			Assert.True(GameStateScript.unlockedPatterns[3, 6]);
			Assert.True(GameStateScript.unlockedPatterns[4, 0]);
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockedPattern_4_0"));
			// With the saved keys wiped, clearing the already unlocked pattern again writes no
			// key.
			PlayerPrefs.DeleteAll();
			GameStateScript.UpdateUnlockedPatterns();
			Assert.False(PlayerPrefs.HasKey("UnlockedPattern_3_6"));
			GameStateScript.currentCampaign = LevelControllerScript.Campaign.Transference;
			GameStateScript.UpdateUnlockedPatterns();
			Assert.True(GameStateScript.unlockedPatterns[4, 6]);
			// Transference counts as completed only after pattern 12 is cleared.
			GameStateScript.currentPattern = 12;
			Assert.False(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Transference));
			GameStateScript.UpdateUnlockedPatterns();
			Assert.True(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Transference));
		}
	}
}
