/*
 * A fresh start lands on the menu (scene 1). Play opens level select (scene 2), and region 1's
 * first stage loads the game (scene 3) with 5 arrows.
 */
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartReachesMenuThenLevel()
	{
		Game.Run(() =>
		{
			Game.Start();
			Assert.Equal(1, Application.loadedLevel);
			Assert.NotNull(UnityPlayer.FindActive("MenuScene/buttonPlay"));

			Game.Click("buttonPlay");
			UnityPlayer.Run(1f);
			Assert.Equal(2, Application.loadedLevel);
			Game.Click("levelBig/itemResource(Clone)/Content");
			UnityPlayer.Run(1f);
			Game.Click("levelSmall/itemResource(Clone)");
			UnityPlayer.Run(2f);
			Assert.Equal(3, Application.loadedLevel);
			Assert.Contains("GameController/textArrowCount \"5\"", Game.Screen());
		});
	}
}
