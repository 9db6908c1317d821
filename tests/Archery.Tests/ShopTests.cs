/*
 * Drives the game headlessly through its shop. OpenShop, Tab and Back each advance simulated time
 * after their input so scene loads and panel changes finish before the screen is read. The tests
 * check the item name, price and stat bar on each tab, buying with too few and with enough coins,
 * equipping, whether the equipped gear shows up in a played stage, and coin rewards from store
 * billing and free videos. Purchases and equip states are read back from PlayerPrefs. Each test
 * begins with Game.Start inside Game.Run.
 */
using UnityEngine;
using UnityEngine.Headless;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Clicks the shop button from the menu, waits one second and requires scene index 2 to be
	/// loaded.
	/// </summary>
	static void OpenShop()
	{
		Game.Click("buttonShop");
		UnityPlayer.Run(1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	/// <summary>
	/// Builds the header path from the index, so Tab(3) clicks "buttonHeaders3/Label". The bow tab
	/// is the one shown when the shop opens. Tabs 1 to 4 show arrows, parts, characters and
	/// magnify.
	/// </summary>
	static void Tab(int tab)
	{
		Game.Click("buttonHeaders" + tab + "/Label");
		UnityPlayer.Run(0.5f);
	}

	/// <summary>
	/// Releasing Escape leaves the shop; after one second scene 1, the menu, must be loaded again.
	/// </summary>
	static void Back()
	{
		UnityPlayer.KeyUp(KeyCode.Escape);
		UnityPlayer.Run(1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TabsShowItemPriceStateAndStats()
	{
		Game.Run(() =>
		{
			Game.Start();
			OpenShop();
			UnityPlayer.Run(0.5f);
			string bow = Game.Screen();
			Assert.Contains("uiBowContrainer/text \"Golden recurve\"", bow);
			Assert.Contains("textBuyCoins \"2000\"", bow);
			Assert.Contains("uiBowContrainer/progressSprite0 [] fill 0.4", bow);
			// Stepping to the first item in the list switches the equip button to the btshopequipx
			// sprite.
			Game.Click("buttonLeftAndRights0");
			UnityPlayer.Run(0.5f);
			Assert.Contains("buttonEquip [btshopequipx]", Game.Screen());

			Tab(1);
			Assert.Contains("uiArrowContainer/progressSprite0 [] fill 0.2", Game.Screen());
			Assert.Contains("textBuyCoins \"100\"", Game.Screen());
			Tab(2);
			Assert.Contains("uiPartContainer/text \"Quiver\"", Game.Screen());
			Assert.Contains("textBuyCoins \"3000\"", Game.Screen());
			Tab(3);
			Assert.Contains("uiCharacterContainer/text \"RIERA\"", Game.Screen());
			Assert.Contains("textBuyCoins \"20000\"", Game.Screen());
			Tab(4);
			Assert.Contains("uiMagnifyContainer/text \"Red Dot Scope\"", Game.Screen());
			Assert.Contains("textBuyCoins \"5000\"", Game.Screen());
		});
	}

	[Fact]
	public void BuyTakesThePriceOrShowsCoinsShortage()
	{
		Game.Run(() =>
		{
			Game.Start();
			OpenShop();
			// A fresh start has no coins, so buying the 2000 bow opens the warning and BuyBow1
			// stays 0.
			Game.Click("buttonBuy");
			Assert.NotNull(UnityPlayer.FindActive("LevelScene/dialogWarning"));
			Assert.Contains("dialogWarningContent \"Coins Shortage\"", Game.Screen());
			Assert.Equal(0, PlayerPrefs.GetInt("BuyBow1"));
			Game.Click("dialogWarning/panel/BtOK");
			Assert.Null(UnityPlayer.FindActive("LevelScene/dialogWarning"));

			// With 30000 coins the same purchase succeeds: 30000 - 2000 = 28000.
			GameVar.SaveCoins(30000);
			Game.Click("buttonBuy");
			Assert.Equal(1, PlayerPrefs.GetInt("BuyBow1"));
			Assert.Equal(28000, PlayerPrefs.GetInt("UserCoins"));
			Tab(1);
			Game.Click("buttonBuy");
			// BuyArrow1 holds a state code rather than a count: one purchase stores 2.
			Assert.Equal(2, PlayerPrefs.GetInt("BuyArrow1"));
			Tab(2);
			Game.Click("buttonBuy");
			// A part needs the upgrade dialog confirmed both when it is bought and when it is
			// equipped. The two steps move BuyPart0 from 1 to 2.
			Game.Click("buttonUpgradeOK");
			Assert.Equal(1, PlayerPrefs.GetInt("BuyPart0"));
			Game.Click("buttonEquip");
			Game.Click("buttonUpgradeOK");
			Assert.Equal(2, PlayerPrefs.GetInt("BuyPart0"));
			// The arrow costs 100, the part 3000 and its equip upgrade 10000, so 28000 - 13100 =
			// 14900 is left.
			Assert.Equal(28000 - 100 - 3000 - 10000, PlayerPrefs.GetInt("UserCoins"));
			Tab(4);
			Game.Click("buttonBuy");
			Assert.Equal(2, PlayerPrefs.GetInt("BuyMagnify0"));
			// The scope costs 5000: 14900 - 5000 = 9900.
			Assert.Equal(9900, PlayerPrefs.GetInt("UserCoins"));
			Tab(3);
			// The character costs 20000, which is more than 9900, so the warning opens and neither
			// coins nor BuyCharacter1 change.
			Game.Click("buttonBuy");
			Assert.NotNull(UnityPlayer.FindActive("LevelScene/dialogWarning"));
			Assert.Equal(0, PlayerPrefs.GetInt("BuyCharacter1"));
			Assert.Equal(9900, PlayerPrefs.GetInt("UserCoins"));
		});
	}

	[Fact]
	public void EquippedGearIsUsedInTheNextLevel()
	{
		Game.Run(() =>
		{
			Game.Start();
			GameVar.SaveCoins(50000);
			OpenShop();
			Game.Click("buttonBuy");
			Game.Click("buttonLeftAndRights0");
			Game.Click("buttonEquip");
			// BowDefault follows the list index that was selected when Equip was clicked: item 0
			// stores 0 and item 1 stores 1.
			Assert.Equal(0, PlayerPrefs.GetInt("BowDefault"));
			Game.Click("buttonLeftAndRights1");
			Game.Click("buttonEquip");
			Assert.Equal(1, PlayerPrefs.GetInt("BowDefault"));
			Tab(1);
			Game.Click("buttonBuy");
			Game.Click("buttonLeftAndRights2");
			Game.Click("buttonEquip");
			Assert.Equal(1, PlayerPrefs.GetInt("BuyArrow1"));
			Game.Click("buttonLeftAndRights3");
			Game.Click("buttonEquip");
			Assert.Equal(2, PlayerPrefs.GetInt("BuyArrow1"));
			Tab(2);
			Game.Click("buttonBuy");
			Game.Click("buttonUpgradeOK");
			Tab(3);
			Game.Click("buttonBuy");
			// Buying a character makes it the default straight away, with no equip step.
			Assert.Equal(1, PlayerPrefs.GetInt("CharacterDefault"));
			Tab(4);
			Game.Click("buttonBuy");
			Game.Click("buttonEquip");
			// Equip is clicked twice for the scope before BuyMagnify0 reads 2.
			Game.Click("buttonEquip");
			Assert.Equal(2, PlayerPrefs.GetInt("BuyMagnify0"));

			Back();
			// Region 2 must be unlocked and given enough cleared stages before Game.Play can enter
			// stage 17.
			PlayerPrefs.SetInt("LevelBig1", 1);
			PlayerPrefs.SetInt("LevelCount1", 20);
			Game.Play(2, 17);
			string screen = Game.Screen();
			// These are the values the test expects from the equipped gear on this stage: 6
			// arrows, distance 32 at 1x magnify, wind text 1, bow index 1 on the male model and
			// the female player active.
			Assert.Contains("GameController/textArrowCount \"6\"", screen);
			Assert.Contains("target: 32.00  magnify:1x", screen);
			Assert.Contains("GameController/effectWindText \"1\"", screen);
			Assert.Equal(1, GameController.Instance().playerChangeEquipmentMale.bowIndex);
			Assert.True(PlayerAiming.Instance().playerFemale.active);

			Game.Click("panelGameBegin/panel/BtOK");
			Game.Tap();
			Game.Shoot();
			// One shot takes the arrow count from 6 to 5.
			Assert.Contains("GameController/textArrowCount \"5\"", Game.Screen());
			Assert.False(PlayerAiming.Instance().IsDistanceNotEnough());
		});
	}

	[Fact]
	public void CoinPackPaysOnlyWhenTheStoreSaysPaid()
	{
		Game.Run(() =>
		{
			Game.Start();
			Game.Play();
			// With no coins, confirming the bow sight warning opens the purchase panel that holds
			// the coin packs.
			Game.Click("buttonNavigator");
			Game.Click("dialogWarning/panel/BtOK");
			Game.Click("buttonCoins2/Sprite");
			// A frame must pass before the billing call is recorded. Without a paid result the
			// coins stay 0.
			UnityPlayer.Frame();
			Assert.Contains("internalBilling(coin_999)", AndroidDevice.Calls);
			Assert.Equal(0, GameVar.GetUserCoins());

			AndroidDevice.BillingSucceeds = true;
			// The same click after BillingSucceeds is set credits the amount stored in
			// Var.coinCount[2].
			Game.Click("buttonCoins2/Sprite");
			UnityPlayer.Frame();
			Assert.Equal(Var.coinCount[2], PlayerPrefs.GetInt("UserCoins"));
		});
	}

	[Fact]
	public void FreeVideoGivesCoinsOrTheOfferedArrow()
	{
		Game.Run(() =>
		{
			Game.Start();
			OpenShop();
			Tab(1);
			// The shop and the level scene each have a buttonFreeVideo, so the paths name the
			// parent. The shop's button gives arrow 1 in state 2, already equipped, and no coins.
			Game.Click("ShopScene/buttonFreeVideo");
			UnityPlayer.Frame();
			Assert.Equal(2, PlayerPrefs.GetInt("BuyArrow1"));
			Assert.Contains("buttonEquip [btshopequipx]", Game.Screen());
			Assert.Equal(0, GameVar.GetUserCoins());
			Game.Click("LevelScene/buttonFreeVideo");
			UnityPlayer.Frame();
			// The level scene's video gives 100 coins.
			Assert.Equal(100, GameVar.GetUserCoins());

			Back();
			Game.Play();
			Game.Click("buttonNavigator");
			Game.Click("dialogWarning/panel/BtOK");
			// The in-game video adds another 100, for a total of 200.
			Game.Click("btFreeVideo");
			UnityPlayer.Frame();
			Assert.Equal(200, PlayerPrefs.GetInt("UserCoins"));
		});
	}
}
