/*
 * Walks every main-menu screen by clicking buttons by label or by number, and checks the drawn
 * labels and buttons, the sounds played, GameStateScript's statics and the PlayerPrefs keys behind
 * them. Settings rows are driven through Game.ClickInRow, which finds a row's minus or plus by the
 * row's name label. Game.Restart resets the statics and builds a new host over the same prefs
 * file, so anything written by Back or Save has to come back from that file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Every main-menu screen, clicked as a user clicks it, with its data kept in PlayerPrefs.</summary>
public class MenuTests
{
	/// <summary>
	/// The main menu's title label, whose presence shows the host is back on the main menu.
	/// </summary>
	const string Title = "label: Super Gravity Ball!!!";

	[Fact]
	public void MainMenuDrawsTitleCreditsAndItsSixButtonsWithMusic()
	{
		using (Game game = new Game())
		{
			string screen = game.Do("screen");
			Assert.Contains(Title, screen);
			Assert.Contains("label: Created by", screen);
			// Buttons are numbered from 1 in the order drawn, and the clicks by number in these
			// tests depend on that order.
			Assert.Contains("button 1: campaign\n  button 2: endurance\n  button 3: howToPlay\n  button 4: highScores\n  button 5: settings\n  button 6: quit\n", screen);
			Assert.Contains("sounds: menuMusic", screen);
		}
	}

	[Fact]
	public void SettingsStepTheirLaddersAndBackSavesThemForTheNextRun()
	{
		using (Game game = new Game())
		{
			AudioSource music = Game.Find<MainMenuScript>().menuMusic;
			game.Do("click settings");
			// Music volume starts at its top step, so only minus is drawn, and stepping down until
			// minus disappears reaches Off and stops the menu music.
			Assert.False(Game.IsDrawn("Music volume", "plus"));
			while (Game.IsDrawn("Music volume", "minus"))
				game.ClickInRow("Music volume", "minus");
			Assert.Equal("Off", Game.Value("Music volume"));
			Assert.False(music.isPlaying);
			// One plus from Off gives 1 and starts the music again, shown by menuMusic in that
			// screen's sounds.
			Assert.Contains("menuMusic", game.ClickInRow("Music volume", "plus"));
			Assert.Equal("1", Game.Value("Music volume"));
			Assert.True(music.isPlaying);
			// The other rows are stepped once or twice, and a row at either end hides the button
			// that would pass it, as BG Particles, Misc. Particles and Ball charge show.
			game.ClickInRow("SX volume", "minus");
			game.ClickInRow("BG Particles", "plus");
			Assert.Equal("High", Game.Value("BG Particles"));
			Assert.False(Game.IsDrawn("BG Particles", "plus"));
			game.ClickInRow("Ball Particles", "minus");
			game.ClickInRow("Misc. Particles", "minus");
			game.ClickInRow("Misc. Particles", "minus");
			Assert.False(Game.IsDrawn("Misc. Particles", "minus"));
			game.ClickInRow("Ball light", "minus");
			Assert.Equal("Off", Game.Value("Ball light"));
			game.ClickInRow("Gravity", "minus");
			game.ClickInRow("Timer", "plus");
			game.ClickInRow("Ball charge", "minus");
			game.ClickInRow("Ball charge", "minus");
			Assert.False(Game.IsDrawn("Ball charge", "minus"));
			game.ClickInRow("Plat. charge", "plus");
			game.ClickInRow("Input", "plus");
			// Back saves the settings, and after Restart every value below is read back from the
			// prefs file.
			Assert.Contains(Title, game.Do("click back"));

			game.Restart();
			game.Do("click settings");
			Assert.Equal("1", Game.Value("Music volume"));
			Assert.Equal("5", Game.Value("SX volume"));
			Assert.Equal("High", Game.Value("BG Particles"));
			Assert.Equal("Low", Game.Value("Ball Particles"));
			Assert.Equal("Off", Game.Value("Misc. Particles"));
			Assert.Equal("Off", Game.Value("Ball light"));
			Assert.Equal("Low", Game.Value("Gravity"));
			Assert.Equal("High", Game.Value("Timer"));
			Assert.Equal("Off", Game.Value("Ball charge"));
			Assert.Equal("High", Game.Value("Plat. charge"));
			Assert.Equal("Tap", Game.Value("Input"));
		}
	}

	[Fact]
	public void VolumeMinusStepsTwoOneOffAndSavesATenthAtOne()
	{
		using (Game game = new Game())
		{
			game.Do("click settings");
			string[] rows = { "Music volume", "SX volume" };
			foreach (string row in rows)
			{
				// Steps each volume down to 2, after which one more step must give 1, not Off.
				while (Game.Value(row) != "2")
					game.ClickInRow(row, "minus");
				game.ClickInRow(row, "minus");
				Assert.Equal("1", Game.Value(row));
			}
			game.Do("click back");
			// The 1 step is stored as 0.1 under MusicVolume and SoundFXVolume, and one more minus
			// from 1 gives Off.
			Assert.Equal(0.1f, PlayerPrefs.GetFloat("MusicVolume"), 3);
			Assert.Equal(0.1f, PlayerPrefs.GetFloat("SoundFXVolume"), 3);
			game.Do("click settings");
			foreach (string row in rows)
			{
				game.ClickInRow(row, "minus");
				Assert.Equal("Off", Game.Value(row));
			}
		}
	}

	[Fact]
	public void TenPressesOfResetDeleteAllDataAndRestartTheMusic()
	{
		using (Game game = new Game())
		{
			// The unlock is saved so the reset has something to remove from both memory and
			// PlayerPrefs.
			GameStateScript.unlockedPatterns[0, 5] = true;
			GameStateScript.SaveUnlockedPatterns();
			game.Do("click settings");
			// Gravity is moved off its default so the reset can be seen returning it to Med.
			game.ClickInRow("Gravity", "plus");
			// Button 2 is the reset button, and after nine presses the label reads Hit 1 times and
			// the unlock is still there.
			for (int i = 0; i < 9; i++)
				game.Do("click 2");
			Assert.Contains("Hit 1 times", game.Do("screen"));
			Assert.True(GameStateScript.unlockedPatterns[0, 5]);
			// The tenth press deletes the data, plays the button sound, restarts the menu music,
			// puts Gravity back to Med and clears the unlock in both places, and the label reads
			// Hit 10 times again.
			string screen = game.Do("click 2");
			Assert.Contains("Hit 10 times", screen);
			Assert.Contains("sounds: buttonSound, menuMusic", screen);
			Assert.Equal("Med", Game.Value("Gravity"));
			Assert.False(GameStateScript.unlockedPatterns[0, 5]);
			Assert.False(PlayerPrefs.HasKey("UnlockedPattern_0_5"));
		}
	}

	[Fact]
	public void HowToPlayCyclesItsThreePagesBothWays()
	{
		using (Game game = new Game())
		{
			Assert.Contains("label: How to play", game.Do("click howToPlay"));
			// Plus steps through the three pages and wraps to the first, and minus from the first
			// wraps to the last.
			Assert.Contains("label: Nullification mechanic", game.Do("click plus"));
			Assert.Contains("label: Platform types", game.Do("click plus"));
			Assert.Contains("label: How to play", game.Do("click plus"));
			Assert.Contains("label: Platform types", game.Do("click minus"));
			Assert.Contains(Title, game.Do("click back"));
		}
	}

	[Fact]
	public void HighScoresShowBothTablesPerCampaignAndTheStatisticsInOneLoop()
	{
		using (Game game = new Game())
		{
			// The keys are saved before Restart so the new run's GameStateScript loads them from
			// the file.
			PlayerPrefs.SetInt("CampaignScore_1_0", 500);
			PlayerPrefs.SetInt("EnduranceTime_0_2_0", 42);
			PlayerPrefs.SetInt("EnduranceScore_0_2_0", 300);
			PlayerPrefs.SetInt("TotalDeaths", 7);
			PlayerPrefs.SetFloat("LongestLife", 12.5f);
			PlayerPrefs.Save();
			game.Restart();
			string screen = game.Do("click highScores");
			Assert.Contains("label: Campaign\n", screen);
			Assert.Contains("label: Balance\n", screen);
			Assert.Contains("label: 1. 0 pts", screen);
			// Button 3 steps the campaign table to Perpetuity, where the 500 under
			// CampaignScore_1_0 is first of five.
			screen = game.Do("click 3");
			Assert.Contains("label: Perpetuity\n", screen);
			Assert.Contains("label: 1. 500 pts\n  label: 2. 0 pts\n  label: 3. 0 pts\n  label: 4. 0 pts\n  label: 5. 0 pts\n", screen);
			// Button 1 steps the tables in one loop: Campaign, Statistics, Endurance, then
			// Campaign again.
			screen = game.Do("click 1");
			Assert.Contains("label: Statistics", screen);
			Assert.Contains("label: Deaths - 7", screen);
			Assert.Contains("label: Longest life - 12.5 seconds", screen);
			Assert.Contains("label: Time played - 0 seconds", screen);
			screen = game.Do("click 1");
			Assert.Contains("label: Endurance\n", screen);
			Assert.Contains("label: Pattern - 1", screen);
			Assert.Contains("label: 1. 0 s, 0 pts", screen);
			// On the endurance table, button 4 reaches the Balance page that shows the saved 42 s
			// and 300 pts.
			screen = game.Do("click 4");
			Assert.Contains("label: Balance\n", screen);
			Assert.Contains("label: 1. 42 s, 300 pts", screen);
			Assert.Contains("label: Campaign\n", game.Do("click 1"));
		}
	}

	[Fact]
	public void CampaignSelectStepsOnlyThroughUnlockedPatternsAndStartsTheLevel()
	{
		using (Game game = new Game())
		{
			// With Balance patterns 0 to 4 unlocked, select opens on the highest, index 4, shown
			// as Pattern - 3, with no plus.
			for (int pattern = 0; pattern <= 4; pattern++)
				GameStateScript.unlockedPatterns[0, pattern] = true;
			string screen = game.Do("click campaign");
			Assert.Contains("label: Pattern - 3", screen);
			Assert.DoesNotContain("button 2: plus", screen);
			// Three minus clicks reach index 0, the intro.
			game.Do("click minus", "click minus");
			Assert.Contains("label: Intro", game.Do("click minus"));
			Assert.Equal(0, GameStateScript.currentPattern);
			Assert.Contains("label: Pattern - 1", game.Do("click plus"));
			screen = game.Do("click perpetuity");
			Assert.Contains("label: Not unlocked yet!", screen);
			Assert.DoesNotContain("start", screen);
			// Back on Balance the page returns to the highest unlocked pattern, and start loads it
			// as scene 1.
			Assert.Contains("label: Pattern - 3", game.Do("click balance"));
			Assert.Contains("scene 1", game.Do("click start"));
			Assert.Equal(GameStateScript.GameMode.Campaign, GameStateScript.gameMode);
			Assert.Equal(4, GameStateScript.currentPattern);
		}
	}

	[Fact]
	public void EnduranceSelectOpensOnPatternOneAndStartsOnlyUnlockedPatterns()
	{
		using (Game game = new Game())
		{
			// Campaign 2's nine patterns and Balance's 2 and 3 are unlocked, and endurance opens
			// on index 2, shown as Pattern - 1.
			for (int pattern = 0; pattern <= 8; pattern++)
				GameStateScript.unlockedPatterns[2, pattern] = true;
			GameStateScript.unlockedPatterns[0, 2] = true;
			GameStateScript.unlockedPatterns[0, 3] = true;
			string screen = game.Do("click endurance");
			Assert.Contains("label: Pattern - 1", screen);
			Assert.Contains("start", screen);
			game.Do("click plus");
			// Choosing another campaign puts the page back on Pattern - 1.
			Assert.Contains("label: Pattern - 1", game.Do("click nullification"));
			for (int i = 0; i < 4; i++)
				game.Do("click plus");
			// The fifth plus reaches a Transition page that offers no start, even with all of
			// campaign 2 unlocked.
			screen = game.Do("click plus");
			Assert.Contains("label: Transition", screen);
			Assert.DoesNotContain("start", screen);
			// Perpetuity has nothing unlocked, so its page asks for the pattern to be unlocked.
			Assert.Contains("label: Unlock this pattern", game.Do("click perpetuity"));
			game.Do("click balance");
			// Coming back to Balance starts from index 2 despite the earlier plus.
			Assert.Equal(2, GameStateScript.currentPattern);
			Assert.Contains("scene 1", game.Do("click start"));
			Assert.Equal(GameStateScript.GameMode.Endurance, GameStateScript.gameMode);
		}
	}

	[Fact]
	public void BackAndEscapeReturnFromEveryScreenAndQuitEndsTheHost()
	{
		using (Game game = new Game())
		{
			// For each screen, both Escape and Back must return to the title.
			foreach (string screenButton in new[] { "campaign", "endurance", "settings", "howToPlay", "highScores" })
			{
				Assert.DoesNotContain(Title, game.Do("click " + screenButton));
				Assert.Contains(Title, game.Do("key Escape"));
				game.Do("click " + screenButton);
				Assert.Contains(Title, game.Do("click back"));
			}
			// Quit ends the host, and the screen then reads only the quit message.
			Assert.Equal("the game quit\n", game.Do("click quit"));
			Assert.True(game.host.hasEnded);
		}
	}

	[Fact]
	public void DebugLauncherStepsPatternIdsCyclesGravityAndLoadsTheLevel()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// Button 9 is the plus that Game.Launch uses for campaign 1, so three clicks of it and
			// one of button 8 leave that campaign's id at 2 between two zeros.
			Assert.Contains("label: 0\n  label: 2\n  label: 0\n", game.Do("click 9", "click 9", "click 9", "click 8"));
			// Button 16 cycles gravity from Medium to High to Low and back, and its label is the
			// value after the click.
			Assert.Contains("button 16: High", game.Do("click Medium"));
			Assert.Contains("button 16: Low", game.Do("click High"));
			Assert.Contains("button 16: Medium", game.Do("click Low"));
			// The Perpetuity button loads scene 1 with the pattern id chosen above.
			Assert.Contains("scene 1", game.Do("click Perpetuity"));
			Assert.Equal(LevelControllerScript.Campaign.Perpetuity, GameStateScript.currentCampaign);
			Assert.Equal(2, GameStateScript.currentPattern);
		}
	}

	[Fact]
	public void DemoBuildShowsDemoButtonsThatStartEnduranceAtFixedPatterns()
	{
		// With --trial, demo buttons replace campaign, endurance and high scores, and demoB starts
		// Nullification pattern 8 in endurance.
		using (Game game = new Game("--trial"))
		{
			string screen = game.Do("screen");
			Assert.Contains("label: Demo", screen);
			Assert.Contains("button 1: demoA\n  button 2: demoB\n  button 3: demoC\n  button 4: howToPlay\n  button 5: settings\n  button 6: quit\n", screen);
			Assert.DoesNotContain("campaign", screen);
			Assert.Contains("scene 1", game.Do("click demoB"));
			Assert.Equal(LevelControllerScript.Campaign.Nullification, GameStateScript.currentCampaign);
			Assert.Equal(8, GameStateScript.currentPattern);
			Assert.Equal(GameStateScript.GameMode.Endurance, GameStateScript.gameMode);
		}
	}
}
