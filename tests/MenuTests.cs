using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuDrawsTitleCreditsAndItsSixButtonsWithMusic()
	{
		using (Game game = new Game())
		{
			string screen = game.Do("screen");
			Assert.Contains("label: Super Gravity Ball!!!", screen);
			Assert.Contains("label: Created by", screen);
			Assert.Contains("button 1: campaign\n  button 2: endurance\n  button 3: howToPlay\n  button 4: highScores\n  button 5: settings\n  button 6: quit\n", screen);
			Assert.Contains("sounds: menuMusic", screen);
		}
	}
}
