/*
 * Plays single-player progress headlessly. It covers region and stage unlocking from stored stars,
 * unlock counts or a coin purchase, winning and losing a stage, items bought during a stage, the
 * pause, retry and next buttons, a moving target, the balloon reward stage and the tutorial.
 * Progress is seeded by writing PlayerPrefs keys after Game.Start and before entering level select
 * or a stage, so the scenes read the seeded values. PlayerPrefs keys count from 0, while Game.Play
 * and the nth index used by Sprite, Region and Click count from 1. For example, StarCount1 belongs
 * to stage 2.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

public class SinglePlayerTests
{
	/// <summary>
	/// nth picks which active match of path to read, so Sprite("star1", 2) is the first star of the
	/// second stage item.
	/// </summary>
	static string Sprite(string path, int nth = 1)
	{
		return UnityPlayer.FindActive(path, nth).GetComponent<UISprite>().spriteName;
	}

	/// <summary>
	/// Clicks the dialog's OK button, then waits one second so the dialog can close and whatever
	/// follows can appear.
	/// </summary>
	static void Ok(string dialog)
	{
		Game.Click(dialog + "/panel/BtOK");
		UnityPlayer.Run(1f);
	}

	// Stage 1-2 unlocked and entered, its begin panel closed and the first tap given: ready to shoot.
	static void ReadyInStage2()
	{
		Game.Start();
		// LevelCount0 1 opens stage 2 of region 1. The number of stages shown is the count plus
		// one.
		PlayerPrefs.SetInt("LevelCount0", 1);
		Game.Play(1, 2);
		Ok("panelGameBegin");
		Game.Tap();
	}

	/// <summary>
	/// Reads the stars label of the nth region tile, such as "51/75" or "60 TO UNLOCK".
	/// </summary>
	static string Region(int n)
	{
		return Game.Text("levelBig/itemResource(Clone)/Content/stars/Label", n);
	}

	[Fact]
	public void RegionsOpenByTheStarsBeforeThemOrByBuying()
	{
		Game.Run(() =>
		{
			Game.Start();
			// Seventeen stages at 3 stars each give 51 of region 1's 75 stars.
			for (int i = 0; i < 17; i++)
				PlayerPrefs.SetInt("StarCount" + i, 3);
			Game.Click("buttonPlay");
			UnityPlayer.Run(1f);
			Assert.Equal("51/75", Region(1));
			Assert.Equal("0/75", Region(2));
			Assert.Equal("60 TO UNLOCK", Region(3));

			// Clicking the locked third region offers to unlock it for 40000 coins. With no coins,
			// confirming only leads to the shortage message.
			Game.Click("levelBig/itemResource(Clone)/Content", 3);
			UnityPlayer.Run(1f);
			Assert.Equal("Do you want to speed 40000* to unlock this scene right now?", Game.Text("dialogWarningContent"));
			Ok("dialogWarning");
			Assert.Equal("Coins Shortage", Game.Text("dialogWarningContent"));
			// GetLevelBigLockStatus and the LevelBig key both index regions from 0, so 2 is the
			// third region.
			Assert.False(GameVar.GetLevelBigLockStatus(2));
			Ok("dialogWarning");

			GameVar.SaveCoins(45000);
			Game.Click("levelBig/itemResource(Clone)/Content", 3);
			UnityPlayer.Run(1f);
			Game.Click("dialogWarning/panel/BtOK");
			UnityPlayer.Run(0.2f);
			Assert.Equal(1, PlayerPrefs.GetInt("LevelBig2"));
			// 45000 - 40000 = 5000, and the region's label changes from the unlock price to its
			// star count.
			Assert.Equal(5000, PlayerPrefs.GetInt("UserCoins"));
			Assert.Equal("0/75", Region(3));
		});
	}

	[Fact]
	public void StagesOpenUpToTheUnlockCountAndShowTheirStarsAndCup()
	{
		Game.Run(() =>
		{
			Game.Start();
			PlayerPrefs.SetInt("LevelCount0", 2);
			PlayerPrefs.SetInt("StarCount0", 2);
			PlayerPrefs.SetInt("Score0", 40);
			PlayerPrefs.SetInt("StarCount1", 1);
			PlayerPrefs.SetInt("Score1", 30);
			Game.Click("buttonPlay");
			UnityPlayer.Run(1f);
			Game.Click("levelBig/itemResource(Clone)/Content");
			UnityPlayer.Run(1f);

			// LevelCount0 2 shows 3 stage items, so the fourth item clicked below is locked and
			// the scene stays at 2.
			Assert.Equal(3, UnityPlayer.Screen().Count(l => l.Contains("itemResource(Clone)/level \"")));
			// The first stage has 2 stars, shown as stara, stara, starb. The second has 1, shown
			// as stara, starb.
			Assert.Equal(new[] { "stara", "stara", "starb" }, new[] { Sprite("star1"), Sprite("star2"), Sprite("star3") });
			Assert.Equal(new[] { "stara", "starb" }, new[] { Sprite("star1", 2), Sprite("star2", 2) });
			Assert.Equal("rewardcup", Sprite("itemResource(Clone)/cup"));
			Assert.Equal("rewardcupx", Sprite("itemResource(Clone)/cup", 2));

			Game.Click("levelSmall/itemResource(Clone)", 4);
			UnityPlayer.Run(1f);
			Assert.Equal(2, Application.loadedLevel);

			// The shop's coin shortage, closed, leads back to this region's stages.
			Game.Click("buttonShop");
			Game.Click("buttonBuy");
			Game.Click("dialogWarning/panel/BtClose");
			UnityPlayer.KeyUp(KeyCode.Escape);
			UnityPlayer.Run(1f);
			// Returning from the shop goes straight to region 1's stage list, and its first stage
			// loads the game scene 3.
			Game.Click("levelSmall/itemResource(Clone)");
			UnityPlayer.Run(2f);
			Assert.Equal(3, Application.loadedLevel);
		});
	}

	[Fact]
	public void AStagePlayedToItsShotCapAtTheTargetIsWonAndSaved()
	{
		Game.Run(() =>
		{
			Game.Start();
			PlayerPrefs.SetInt("LevelCount0", 1);
			Game.Play(1, 2);
			string begin = Game.Screen();
			// The begin panel lists the stage's goals, which the star banners later refer to.
			Assert.Contains("textGameBeginTip0 \"More Than 10 Rings\"", begin);
			Assert.Contains("textGameBeginCount1 \"21\"", begin);
			Assert.Contains("textGameBeginTip2 \"Missed arrows less than\"", begin);
			Ok("panelGameBegin");
			Game.Tap();

			// Shoot returns the hit text. An aim at its rest hits 8 to 10 rings, and Shoot(300)
			// misses.
			Assert.InRange(int.Parse(Game.Shoot()), 8, 10);
			// arrowMaxText counts down the stage's shot cap from 10, so it reads 9 after one shot
			// and 8 after the miss, which also uses one arrow.
			Assert.Equal("9", Game.Text("arrowMaxText"));
			string arrows = Game.Text("textArrowCount");
			Assert.Equal("MISS", Game.Shoot(300));
			Assert.Equal("" + (int.Parse(arrows) - 1), Game.Text("textArrowCount"));
			Assert.Equal("8", Game.Text("arrowMaxText"));
			var banners = new System.Collections.Generic.HashSet<string>();
			// Eight more shots bring the total to 10 and end the stage. The banner text is
			// collected after each shot, and null is added whenever the banner is not active.
			for (int i = 0; i < 8; i++)
			{
				Game.Shoot();
				banners.Add(UnityPlayer.FindActive("panelShowStarEffect/xx")?.GetComponent<UILabel>().text);
			}
			UnityPlayer.Run(3f);
			Assert.Contains("Require Score", banners);
			Assert.Contains("Missed arrows less than", banners);

			int score = int.Parse(Game.Text("panelGameOver/panel/win/score"));
			Assert.Equal(score, PlayerPrefs.GetInt("Score1"));
			Assert.Equal(3, PlayerPrefs.GetInt("StarCount1"));
			// Winning stage 2 saves its score and 3 stars, raises LevelCount0 from 1 to 2 and pays
			// 34 coins.
			Assert.Equal(2, PlayerPrefs.GetInt("LevelCount0"));
			Assert.Equal(34, PlayerPrefs.GetInt("UserCoins"));
			Game.Click("win/BtMenu");
			UnityPlayer.Run(2f);
			Assert.Equal("stara", Sprite("levelSmall/itemResource(Clone)/star3"));
			// The third stage's lock sprite is disabled once LevelCount0 reaches 2.
			Assert.False(UnityPlayer.FindActive("levelSmall/itemResource(Clone)/lock", 3).GetComponent<UISprite>().enabled);
		});
	}

	[Fact]
	public void OutOfArrowsBelowTheTargetOffersOneArrowThenLosesWithoutSaving()
	{
		Game.Run(() =>
		{
			ReadyInStage2();
			// Five misses use all 5 arrows while the score is below the target, which opens
			// panelBuyCoins.
			for (int i = 0; i < 5; i++)
				Assert.Equal("MISS", Game.Shoot(300));
			UnityPlayer.Run(2f);
			// With no coins, OK opens the purchase panel. Once 1000 coins are stored, OK spends
			// all 1000 for one more arrow.
			Ok("panelBuyCoins");
			Assert.NotNull(UnityPlayer.FindActive("GameController/panelPurchase"));
			GameVar.SaveCoins(1000);
			Ok("panelBuyCoins");
			Assert.Equal(0, GameVar.GetUserCoins());
			UnityPlayer.Run(3f);
			Assert.Equal("MISS", Game.Shoot(300));
			UnityPlayer.Run(2f);

			Assert.Equal("0", Game.Text("panelGameOver/panel/lose/score"));
			// A loss saves no stars or score and leaves LevelCount0 at 1.
			Assert.Equal(0, PlayerPrefs.GetInt("StarCount1") + PlayerPrefs.GetInt("Score1"));
			Assert.Equal(1, PlayerPrefs.GetInt("LevelCount0"));
			Game.Click("lose/BtRetry");
			UnityPlayer.Run(1f);
			Assert.Null(UnityPlayer.FindActive("panelGameOver/panel/lose"));
			// Retry restores 5 arrows and a cap of 10.
			Assert.Equal("5", Game.Text("textArrowCount"));
			Assert.Equal("10", Game.Text("arrowMaxText"));
		});
	}

	[Fact]
	public void WindBeyondTheArrowsStabilityShiftsTheShot()
	{
		Game.Run(() =>
		{
			ReadyInStage2();
			// A wind of 10 pushes an otherwise centred shot off the target.
			GameVar.airSpeed = 10;
			Assert.Equal("MISS", Game.Shoot());
			// Storing this equip status first lets the arrow 9 button equip without the purchase
			// dialog. The test then expects a wind of -5 to leave the shot in the 8 to 10 ring
			// range.
			GameVar.SetEquipStatus(1, 9, 1);
			Game.Click("buttonBuyArrows9");
			GameVar.airSpeed = -5;
			Assert.InRange(int.Parse(Game.Shoot()), 8, 10);
		});
	}

	[Fact]
	public void ItemsEquipWhenOwnedOrAreBoughtAndLastOneShot()
	{
		Game.Run(() =>
		{
			ReadyInStage2();
			PlayerAiming aiming = PlayerAiming.Instance();

			// The bow sight costs 1000. With no coins, confirming closes the warning and opens the
			// purchase panel without equipping anything.
			Game.Click("buttonNavigator");
			Assert.Equal("Do you want to spend 1000* to buy the Bow sight?", Game.Text("warnText"));
			Ok("dialogWarning");
			Assert.Null(UnityPlayer.FindActive("GameController/dialogWarning/panel"));
			Assert.NotNull(UnityPlayer.FindActive("GameController/panelPurchase"));
			Assert.False(aiming.HasEquipNavigator());
			GameVar.SaveCoins(1500);
			Game.Click("buttonNavigator");
			Ok("dialogWarning");
			// 1500 - 1000 = 500.
			Assert.Equal(500, GameVar.GetUserCoins());
			// With the sight on, the Shoot(300) offset that otherwise misses scores 10.
			Assert.Equal("10", Game.Shoot(300));
			Assert.True(aiming.IsTargetCenterShoot());
			// A sight bought during a stage lasts one shot and is not stored as an owned part.
			Assert.Equal(0, GameVar.GetPartsStatus(1));

			GameVar.SetEquipStatus(2, 2, 1);
			Game.Click("buttonStabiliser");
			Assert.True(aiming.HasEquipStabilizer());
			// The stabiliser raises aimTargetSpeed from 10 to 12 and is removed after one shot.
			Assert.Equal(12f, aiming.aimTargetSpeed, 3);
			Game.Shoot();
			Assert.False(aiming.HasEquipStabilizer());
			Assert.Equal(10f, aiming.aimTargetSpeed, 3);

			// Arrow 3 costs 300 here: 500 - 300 = 200.
			Game.Click("buttonBuyArrows3");
			Ok("dialogWarning");
			Assert.Equal(3, GameVar.GetArrowIndex());
			Assert.Equal(200, GameVar.GetUserCoins());
		});
	}

	[Fact]
	public void GameOverAndPauseButtonsLeadOn()
	{
		Game.Run(() =>
		{
			Game.Start();
			// LevelCount0 29 opens all 30 stages of region 1, up to the stage-30 item clicked
			// further on.
			PlayerPrefs.SetInt("LevelCount0", 29);
			Game.Play(1, 6);
			// No begin panel is closed for stage 6 before the first tap.
			Game.Tap();
			for (int i = 0; i < 8; i++)
				Game.Shoot();
			UnityPlayer.Run(2f);
			Game.Click("reward/BtNext");
			UnityPlayer.Run(2f);
			// After Next, GameVar.levelSmall reads 6, and the next begin panel shows a count of
			// 24.
			Assert.Equal(6, GameVar.levelSmall);
			Assert.Contains("textGameBeginCount1 \"24\"", Game.Screen());

			Ok("panelGameBegin");
			Game.Tap();
			Game.Click("buttonPause");
			UnityPlayer.Run(0.5f);
			// Pausing drops Time.timeScale to about 0, and Resume sets it back to 1.
			Assert.True(Time.timeScale < 0.001f);
			Game.Click("panelNormal/BtResume");
			Assert.Equal(1f, Time.timeScale);
			Game.Click("buttonPause");
			Game.Click("panelNormal/BtMenu");
			UnityPlayer.Run(2f);
			Assert.Equal(2, Application.loadedLevel);

			// RETRY after a win leaves the stage playable.
			Game.Click("levelSmall/itemResource(Clone)", 3);
			UnityPlayer.Run(2f);
			Ok("panelGameBegin");
			Game.Tap();
			for (int i = 0; i < 10; i++)
				Game.Shoot();
			UnityPlayer.Run(3f);
			Game.Click("win/BtRetry");
			UnityPlayer.Run(1f);
			Ok("panelGameBegin");
			Game.Tap();
			Game.Shoot();
			Assert.NotEqual("0", Game.Text("textScoreCurrent"));
			// After Retry the stage starts over: the score counts again and the cap reads 9 after
			// one shot.
			Assert.Equal("9", Game.Text("arrowMaxText"));
			Game.Click("buttonPause");
			Game.Click("panelNormal/BtMenu");
			UnityPlayer.Run(2f);

			Game.Click("levelSmall/itemResource(Clone)", 30);
			UnityPlayer.Run(2f);
			Game.Tap();
			for (int i = 0; i < 8; i++)
				Game.Shoot();
			UnityPlayer.Run(2f);
			Assert.NotNull(UnityPlayer.FindActive("panelGameOver/panel/reward"));
			// Stage 30 is the last in the region, so its reward panel has no Next button. The shop
			// button there opens ShopScene.
			Assert.Null(UnityPlayer.FindActive("reward/BtNext"));
			Game.Click("reward/panelBuy/btshop");
			UnityPlayer.Run(2f);
			Assert.NotNull(UnityPlayer.FindActive("ShopScene"));
		});
	}

	[Fact]
	public void AMovingTargetSwaysFromItsStartAgainOnRetry()
	{
		Game.Run(() =>
		{
			Game.Start();
			PlayerPrefs.SetInt("LevelCount0", 29);
			Game.Play(1, 19);
			Ok("panelGameBegin");
			Game.Tap();
			Transform target = GameObject.Find("TargetSetPosition").transform;
			UnityPlayer.Run(2f);
			// After 2 seconds the target has moved past x = 1. Retry from pause puts it back near
			// 0 with no further time passing.
			Assert.True(target.position.x > 1f);
			Game.Click("buttonPause");
			Game.Click("panelNormal/BtRetry");
			Assert.InRange(target.position.x, -0.1f, 0.1f);
		});
	}

	[Fact]
	public void RewardStagePaysForBalloonsByColourTenfoldOnceADay()
	{
		Game.Run(() =>
		{
			Game.Start();
			PlayerPrefs.SetInt("LevelCount0", 29);
			Game.Play(1, 6);
			Game.Tap();
			// The reward stage starts with 9 balloons.
			Assert.Equal(9, PlayerAiming.Instance().GetBalloonCount());
			// One red balloon floats where the resting aim lands; the others float far aside.
			Transform balloons = GameObject.Find("TargetSetPosition").GetComponent<TargetSetPosition>().targetReward.transform;
			bool placed = false;
			for (int i = 0; i < balloons.childCount; i++)
			{
				Transform balloon = balloons.GetChild(i);
				bool red = !placed && balloon.gameObject.GetComponentInChildren<UniqueIds>().id == DestroyByContract.COLOR_RED;
				// Only the first red balloon is placed at x 0. The others go to 20 + 2i, so the
				// remaining 7 shots miss. For example, child 3 goes to x 26.
				balloon.GetComponent<BalloonEffect>().SetInitPosition(red ? 0 : 20 + 2 * i, 0, 0);
				placed |= red;
			}
			// Hitting the red balloon pays +50* and leaves 8 balloons.
			Assert.Equal("+50*", Game.Shoot());
			Assert.Equal(8, PlayerAiming.Instance().GetBalloonCount());
			for (int i = 0; i < 7; i++)
				Assert.Equal("MISS", Game.Shoot());
			UnityPlayer.Run(2f);

			Assert.Equal("+250*", Game.Text("panelGameOver/panel/reward/coin"));
			Assert.Equal(250, PlayerPrefs.GetInt("UserCoins"));
			Game.Click("reward/BtRetry");
			// The stage pays 250 coins. After Retry, the reward coin scale reads 1.
			Assert.Equal(1, GameController.Instance().GetRewardCoinScale());
		});
	}

	[Fact]
	public void TutorialLeadsTheFirstShotAndOffersItsItemsLater()
	{
		Game.Run(() =>
		{
			Game.Start();
			PlayerPrefs.SetInt("LevelCount0", 13);
			Game.Play(1, 1);
			// Stage 1 shows no begin panel while the tutorial runs. Its text changes with each
			// tap, press and release.
			Assert.Null(UnityPlayer.FindActive("panelGameBegin"));
			Assert.Equal("Touch the Screen", Game.Text("tutorialText"));
			Game.Tap();
			Assert.Equal("Touch the screen, and move to aim", Game.Text("tutorialText"));
			Assert.NotNull(UnityPlayer.FindActive("tutorialHand"));
			UnityPlayer.Press(240, 400);
			UnityPlayer.Run(0.5f);
			Assert.Equal("Release to shoot", Game.Text("tutorialText"));
			UnityPlayer.Run(1.5f);
			// The press is held for 2 seconds before release. Five seconds after the shot the
			// tutorial text is gone and the tutorial key is 1.
			UnityPlayer.Release(240, 400);
			UnityPlayer.Run(5f);
			Assert.Null(UnityPlayer.FindActive("tutorialText"));
			Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));

			Game.Click("buttonPause");
			Game.Click("panelNormal/BtMenu");
			UnityPlayer.Run(2f);
			Game.Click("levelSmall/itemResource(Clone)", 14);
			UnityPlayer.Run(2f);
			Ok("panelGameBegin");
			Game.Tap();
			// Stage 14 opens a tutorial panel for the bow sight, and its button equips the sight.
			Assert.StartsWith("Bow sight", Game.Text("panelTutorial/Sprite/Label"));
			Game.Click("panelTutorial/panel/btNavigator");
			Assert.True(PlayerAiming.Instance().HasEquipNavigator());
		});
	}

	[Fact]
	public void HelpButtonPlaysTheTutorialToItsEnd()
	{
		Game.Run(() =>
		{
			Game.Start();
			Game.Click("buttonHelp");
			UnityPlayer.Run(2f);
			Assert.Equal("Touch the Screen", Game.Text("tutorialText"));
			Game.Tap();
			Game.Shoot();
			// One shot in the Help tutorial shows the completion message, and OK returns to the
			// menu, scene 1.
			Assert.Equal("You have finished the tutorial. Go back to the menu and start playing!", Game.Text("warnText"));
			Ok("dialogWarning");
			UnityPlayer.Run(1f);
			Assert.Equal(1, Application.loadedLevel);
		});
	}
}
