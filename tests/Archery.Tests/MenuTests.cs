/*
 * Drives the whole game through its menus and checks what is on screen, the PlayerPrefs and the
 * music. Each test runs inside Game.Run, so it starts from clean statics. The tests cover the
 * music and sound toggles and a restart that keeps them, scene music and the pause panel, the
 * daily bonus over two days, the back key from level select to exit, and the December-only
 * Christmas region.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Keyed by the process id, so both Game.Run domains of one test find the same file.
	/// </summary>
	static string RestartPrefs() => Path.Combine(Path.GetTempPath(), "archery-menu-restart-" + Process.GetCurrentProcess().Id + ".txt");

	static void Key()
	{
		UnityPlayer.KeyUp(KeyCode.Escape);
		UnityPlayer.Frame();
	}

	[Fact]
	public void MenuTogglesFlipTheirCrossedSettingsAndSurviveARestart()
	{
		Game.Run(() =>
		{
			Game.Start();
			AudioSource music = MusicManager.GetInstance().audio;
			// Each button's cross shows which setting it switches: buttonMusic clears SoundOn, so
			// no click sound plays, while the music keeps going; buttonSound clears MusicOn and
			// stops the music.
			Game.Click("buttonMusic");
			Assert.Contains("MenuScene/buttonMusic [btmusicx]", Game.Screen());
			Assert.Equal(0, PlayerPrefs.GetInt("SoundOn", 1));
			Assert.DoesNotContain("playing SOUND_BUTTON", Game.Screen());
			Assert.True(music.isPlaying);
			Game.Click("buttonSound");
			Assert.Contains("MenuScene/buttonSound [btsoundx]", Game.Screen());
			Assert.Equal(0, PlayerPrefs.GetInt("MusicOn", 1));
			Assert.False(music.isPlaying);
			// Copies the prefs out before the domain ends, because Start gives each run a fresh
			// temporary prefs file.
			File.Copy(PlayerPrefs.FilePath, RestartPrefs(), true);
		});
		Game.Run(() =>
		{
			// Boots on the copied prefs rather than through Game.Start, so both toggles come back
			// off; clicking buttonMusic again turns sound back on.
			SceneTable.Setup(RestartPrefs());
			UnityPlayer.Boot(0);
			UnityPlayer.Run(1f);
			File.Delete(RestartPrefs());
			Assert.Contains("MenuScene/buttonMusic [btmusicx]", Game.Screen());
			Assert.Contains("MenuScene/buttonSound [btsoundx]", Game.Screen());
			Assert.False(MusicManager.GetInstance().audio.isPlaying);
			Game.Click("buttonMusic");
			Assert.Contains("playing SOUND_BUTTON", Game.Screen());
		});
	}

	[Fact]
	public void MusicFollowsTheSceneAndThePausePanelTogglesIt()
	{
		Game.Run(() =>
		{
			Game.Start();
			AudioSource music = MusicManager.GetInstance().audio;
			Assert.Equal("menu", music.clip.name);
			Game.Click("buttonPlay");
			UnityPlayer.Run(1f);
			Game.Click("levelBig/itemResource(Clone)/Content");
			UnityPlayer.Run(1f);
			Game.Click("levelSmall/itemResource(Clone)");
			UnityPlayer.Run(2f);
			Assert.Equal(3, Application.loadedLevel);
			Assert.Equal("scene1", music.clip.name);
			Assert.True(music.isPlaying);

			// Escape in the game scene opens the pause panel, whose btSound clears MusicOn and
			// whose btMusic clears SoundOn, crossed the same way as in the menu.
			Key();
			Assert.NotNull(UnityPlayer.FindActive("panelGamePaused/panelNormal"));
			Game.Click("panelNormal/btSound");
			Assert.False(music.isPlaying);
			Assert.Equal(0, PlayerPrefs.GetInt("MusicOn", 1));
			Game.Click("panelNormal/btMusic");
			Assert.Equal(0, PlayerPrefs.GetInt("SoundOn", 1));
			Assert.Contains("panelNormal/btMusic [btmusicx]", Game.Screen());
			Assert.Contains("panelNormal/btSound [btsoundx]", Game.Screen());
		});
	}

	[Fact]
	public void DailyBonusPaysOncePerDayThenTheNextDaysReward()
	{
		Game.Run(() =>
		{
			Game.Start();
			// Pins the clock so the day is fixed; the first claim pays 100 coins and sets the
			// count to 0.
			AndroidDevice.Now = () => new DateTime(2026, 12, 13, 12, 0, 0);
			Game.Click("buttonDailyBonus");
			UnityPlayer.Run(1f);
			Assert.Contains("PanelDailyBonus(Clone)/buttonBonus0 [huang]", Game.Screen());
			Game.Click("buttonBonus0");
			UnityPlayer.Run(1f);
			Assert.Equal(100, PlayerPrefs.GetInt("UserCoins"));
			Assert.Equal(0, PlayerPrefs.GetInt("BonusCount", -1));
			Assert.Equal("1797163200", PlayerPrefs.GetString("BonusTime"));

			Game.Click("buttonDailyBonus");
			UnityPlayer.Run(1f);
			Assert.Contains("PanelDailyBonus(Clone)/buttonBonus0 [hui]", Game.Screen());
			Assert.DoesNotContain("[huang]", Game.Screen());
			Game.Click("buttonBonus0");
			Assert.Equal(100, PlayerPrefs.GetInt("UserCoins"));
			Key();
			UnityPlayer.Run(1f);

			// On the next day the second reward takes coins from 100 to 225, the count to 1 and
			// MaxLoginDays to 2, while BonusTime keeps its stored value.
			AndroidDevice.Now = () => new DateTime(2026, 12, 14, 9, 0, 0);
			Game.Click("buttonDailyBonus");
			UnityPlayer.Run(1f);
			Game.Click("buttonBonus1");
			Assert.Equal(225, PlayerPrefs.GetInt("UserCoins"));
			Assert.Equal(1, PlayerPrefs.GetInt("BonusCount"));
			Assert.Equal("1797163200", PlayerPrefs.GetString("BonusTime"));
			Assert.Equal(2, PlayerPrefs.GetInt("MaxLoginDays"));
		});
	}

	[Fact]
	public void BackKeyStepsBackToTheMenuClosesDialogsAndExits()
	{
		Game.Run(() =>
		{
			Game.Start();
			Game.Click("buttonPlay");
			UnityPlayer.Run(1f);
			Game.Click("levelBig/itemResource(Clone)/Content");
			UnityPlayer.Run(1f);
			// The first back key closes the stage list and leaves the regions showing; the second
			// returns to scene 1.
			Key();
			UnityPlayer.Run(0.5f);
			Assert.Null(UnityPlayer.FindActive("LevelScene/levelSmall"));
			Assert.NotNull(UnityPlayer.FindActive("levelBig/itemResource(Clone)/Content"));
			Key();
			UnityPlayer.Run(2f);
			Assert.Equal(1, Application.loadedLevel);

			// The second entry to the menu opens the daily bonus by itself.
			Assert.NotNull(UnityPlayer.FindActive("PanelDailyBonus(Clone)"));
			// Back closes the bonus panel, the next back opens the exit dialog and another closes
			// it; buttonNo also closes it, and buttonYes requests a quit.
			Key();
			UnityPlayer.Run(1f);
			Assert.Null(UnityPlayer.FindActive("PanelDailyBonus(Clone)"));
			Key();
			Assert.NotNull(UnityPlayer.FindActive("PanelExitGame(Clone)"));
			Key();
			UnityPlayer.Run(1f);
			Assert.Null(UnityPlayer.FindActive("PanelExitGame(Clone)"));
			Key();
			Game.Click("buttonNo");
			UnityPlayer.Run(1f);
			Assert.Null(UnityPlayer.FindActive("PanelExitGame(Clone)"));
			Key();
			Game.Click("buttonYes");
			Assert.True(UnityPlayer.QuitRequested);
		});
	}

	[Fact]
	public void ChristmasShowsOnlyInDecember()
	{
		Game.Run(() =>
		{
			Game.Start();
			// Reads the real clock, so which branch runs depends on the month the test runs in.
			bool december = DateTime.Now.Month == 12;
			if (december)
				Assert.Equal(4, SceneManager.Instance().GetSceneIndex());
			Assert.Equal(december, UnityPlayer.FindActive("MenuScene/snowEffect") != null);

			PlayerPrefs.SetInt("LevelBig2", 1);
			Game.Click("buttonPlay");
			UnityPlayer.Run(2f);
			Assert.Equal(december, UnityPlayer.FindActive("LevelScene/dialogWarning") != null);
			if (december)
			{
				Assert.Contains("Christmas Eve", Game.Screen());
				Game.Click("BtClose");
				Assert.Equal(1, PlayerPrefs.GetInt("christmasShow"));
				UnityPlayer.Run(1f);
			}
			// The fifth region's star label shows 0/75 in December and its unlock requirement
			// otherwise; outside December the test ends here.
			Assert.Equal(december ? "0/75" : "65 TO UNLOCK", UnityPlayer.FindActive("levelBig/itemResource(Clone)/Content/stars/Label", 5).GetComponent<UILabel>().text);
			if (!december)
				return;
			Game.Click("levelBig/itemResource(Clone)/Content", 5);
			UnityPlayer.Run(1f);
			Assert.Equal(4, GameVar.levelBig);
			Assert.NotNull(UnityPlayer.FindActive("LevelScene/levelSmall"));

			// Two backs return to the menu; entering the levels again shows no warning once
			// christmasShow is set.
			Key();
			Key();
			UnityPlayer.Run(1f);
			Game.Click("buttonPlay");
			UnityPlayer.Run(2f);
			Assert.Null(UnityPlayer.FindActive("LevelScene/dialogWarning"));
		});
	}
}
