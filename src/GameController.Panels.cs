using UnityEngine;

public partial class GameController
{
    /// <summary>
    /// Shows or hides one panel of the game scene. Showing activates the panel, whose DialogTweener
    /// plays the opening tween; hiding goes through the shared dismiss animation.
    /// </summary>
    public void ShowPanel(Panels panel, bool visible)
    {
        switch (panel)
        {
            case Panels.PANEL_GAME_BEGIN:
                if (visible)
                {
                    panelGameBegin.gameObject.SetActiveRecursively(true);
                    ShowGameBeginTips();
                }
                else
                {
                    GameHelper.DismissDialog(panelGameBegin);
                    touchable = true;
                }
                break;
            case Panels.PANEL_GAME_OVER:
                if (visible)
                {
                    ShowGameOver();
                }
                else
                {
                    GameHelper.DismissDialog(panelGameOver);
                    // The next attempt takes touches again, whatever the last one ended with.
                    touchable = true;
                }
                break;
            case Panels.PANEL_GAME_PAUSED:
                Pause(visible);
                if (visible)
                {
                    panelGamePaused.gameObject.SetActiveRecursively(true);
                    // Single levels use the normal layout; every other mode uses the VS layout,
                    // the same split as SetMusicButtonStatus.
                    bool normal = GameVar.gameMode == GameMode.Single;
                    panelGamePaused.transform.Find("panelNormal").gameObject.SetActiveRecursively(normal);
                    panelGamePaused.transform.Find("panelVS").gameObject.SetActiveRecursively(!normal);
                    SetMusicButtonStatus(GameVar.GetSoundOn());
                    SetSoundButtonStatus(GameVar.GetMusicOn());
                }
                else
                {
                    GameHelper.DismissDialog(panelGamePaused);
                }
                break;
            case Panels.PANEL_BUY:
                if (visible)
                {
                    // Offered once per attempt: the next time the arrows run out, CheckGameEnd goes
                    // straight to game over.
                    isPanelBuyShowed = true;
                    panelBuyCoins.gameObject.SetActiveRecursively(true);
                }
                else
                {
                    GameHelper.DismissDialog(panelBuyCoins);
                }
                break;
            case Panels.PANEL_PURCHASE:
                if (visible)
                {
                    panelPurchase.gameObject.SetActiveRecursively(true);
                }
                else
                {
                    GameHelper.DismissDialog(panelPurchase);
                }
                break;
            case Panels.PANEL_WARNING:
                if (visible)
                {
                    dialogWarning.gameObject.SetActiveRecursively(true);
                    SetWarnText();
                }
                else
                {
                    GameHelper.DismissDialog(dialogWarning);
                }
                break;
            case Panels.PANEL_DIALOG_PROFILE:
                if (visible)
                {
                    dialogProfile.gameObject.SetActiveRecursively(true);
                }
                else
                {
                    GameHelper.DismissDialog(dialogProfile);
                }
                break;
            case Panels.PANEL_VS_ONLINE:
                if (visible)
                {
                    // The turn banner (0 our turn, 1 the opponent's) dismisses itself and then
                    // calls PanelVSDismissOnFinish.
                    panelVSTurnOnline.GetComponent<UITexture>().mainTexture = turnTexture[playerCurrent];
                    panelVSTurnOnline.GetComponent<SelfDismiss>().SetOnFinished(new EventDelegate(this, "PanelVSDismissOnFinish"));
                    panelVSTurnOnline.gameObject.SetActiveRecursively(true);
                }
                else
                {
                    GameHelper.DismissDialog(panelVSTurnOnline.gameObject);
                }
                break;
            case Panels.PANEL_VS_ONLINE_GAMEOVER:
                if (visible)
                {
                    ShowVsOnlineGameOver();
                }
                else
                {
                    GameHelper.DismissDialog(panelVSOnlineGameOver.gameObject);
                }
                break;
            case Panels.PANEL_VS_ONLINE_REMATCH:
                if (visible)
                {
                    panelVSOnlineRematch.gameObject.SetActiveRecursively(true);
                }
                else
                {
                    GameHelper.DismissDialog(panelVSOnlineRematch.gameObject);
                }
                break;
        }
    }

    /// <summary>
    /// Lists the level's goals in star-type order; a goal of 0 is not part of the level. Labels
    /// left over are hidden.
    /// </summary>
    private void ShowGameBeginTips()
    {
        DataLevel level = GameVar.dataLevel;
        int[] goals = new int[starStrings.Length];
        goals[STAR_TYPE_9_RING] = level.target9Count;
        goals[STAR_TYPE_10_RING] = level.target10Count;
        goals[STAR_TYPE_HIT_BULLEYE] = level.bullEyeCount;
        goals[STAR_TYPE_SCORE] = level.scoreTarget;
        goals[STAR_TYPE_MISS] = level.missCount;
        int index = 0;
        for (int type = 0; type < goals.Length && index < textGameBeginTip.Length; type++)
        {
            if (goals[type] <= 0)
            {
                continue;
            }
            textGameBeginTip[index].text = starStrings[type];
            textGameBeginCount[index].text = "" + goals[type];
            index++;
        }
        for (; index < textGameBeginTip.Length; index++)
        {
            textGameBeginTip[index].gameObject.SetActiveRecursively(false);
            textGameBeginCount[index].gameObject.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// One star for the required score, and one for each other goal of the level that was met, at
    /// most three.
    /// </summary>
    private int GetStarCount()
    {
        DataLevel level = GameVar.dataLevel;
        int stars = 1;
        if (level.target9Count > 0 && count9Ring >= level.target9Count)
        {
            stars++;
        }
        if (level.target10Count > 0 && count10Ring >= level.target10Count)
        {
            stars++;
        }
        if (level.bullEyeCount > 0 && countHitBullEye >= level.bullEyeCount)
        {
            stars++;
        }
        if (level.missCount > 0 && countMiss <= level.missCount)
        {
            stars++;
        }
        return stars > 3 ? 3 : stars;
    }

    /// <summary>
    /// Settles the attempt once: a score at or above the target wins. A win unlocks the next stage
    /// and pays the level's coins; a single level also keeps its stars and best score, and reward
    /// and gift levels add the coins shot from balloons and record today's play.
    /// </summary>
    private void ShowGameOver()
    {
        if (panelGameOver.gameObject.active)
        {
            return;
        }
        isGameOver = true;
        DataLevel level = GameVar.dataLevel;
        isGameWin = scoreTotalPlayer0 >= level.scoreTarget;
        bool single = GameVar.gameMode == GameMode.Single;
        int stars = 0;
        int coins = 0;
        if (isGameWin)
        {
            coins = level.coinReward * rewardCoinScale;
            GameVar.SetLevelSmallUnlockCount(GameVar.levelBig, GameVar.levelSmall);
            if (single)
            {
                stars = GetStarCount();
                GameVar.SetLevelSmallStarCount(GameVar.levelBig, GameVar.levelSmall, stars);
                GameVar.SetLevelHighestScore(GameVar.levelBig, GameVar.levelSmall, scoreTotalPlayer0);
            }
        }
        if (!single)
        {
            coins += scoreTotalPlayer0;
            GameVar.SetRewardLevelTime(GameVar.levelBig * Var.MAX_LEVEL_SMALL_COUNT + GameVar.levelSmall);
        }
        GameVar.SaveCoins(coins);
        UnEquipArrow();
        GameHelper.gameTimes++;

        panelGameOver.gameObject.SetActiveRecursively(true);
        // Forces Update to write the coin labels of the shown child.
        userCoins = -1;
        string shown = !single ? "reward" : (isGameWin ? "win" : "lose");
        Transform content = panelGameOver.transform.Find("panel");
        content.Find("win").gameObject.SetActiveRecursively(shown == "win");
        content.Find("lose").gameObject.SetActiveRecursively(shown == "lose");
        content.Find("reward").gameObject.SetActiveRecursively(shown == "reward");
        Transform child = content.Find(shown);
        child.Find("score").GetComponent<UILabel>().text = "" + scoreTotalPlayer0;
        if (shown == "lose")
        {
            return;
        }
        child.Find("coin").GetComponent<UILabel>().text = "+" + coins + "*";
        // The last stage of a region has no next stage to load.
        if (GameVar.levelSmall + 1 >= Var.MAX_LEVEL_SMALL_COUNT)
        {
            child.Find("BtNext").gameObject.SetActiveRecursively(false);
        }
        if (single)
        {
            for (int i = 1; i < 4; i++)
            {
                child.Find("star" + i).GetComponent<UISprite>().spriteName = i <= stars ? "stara" : "starb";
            }
        }
    }

    /// <summary>
    /// First shows only the result banner, with the panel tap switched off; VsOnlineGameOver brings
    /// in the buttons, the opponent and the coins two seconds later. The free video, which pays
    /// back the entry fee once a day, is offered after a loss.
    /// </summary>
    private void ShowVsOnlineGameOver()
    {
        isGameWin = GameVar.gameResult == Var.PVP_RESULT_WIN;
        GameHelper.gameTimes++;
        GameVar.SetScenePlayCount(sceneCurrentIndex);
        UnEquipArrow();

        panelVSOnlineGameOver.gameObject.SetActiveRecursively(true);
        panelVSOnlineGameOver.GetComponent<UIButton>().enabled = false;
        string[] later = { "rewardBg", "btBack", "btCoin", "btShop", "bgTitle", "btRematch", "oppo" };
        for (int i = 0; i < later.Length; i++)
        {
            panelVSOnlineGameOver.Find(later[i]).gameObject.SetActiveRecursively(false);
        }
        // Result 1 win, 2 loss, anything else a draw.
        int resultIndex = GameVar.gameResult == Var.PVP_RESULT_WIN ? 0 : (GameVar.gameResult == Var.PVP_RESULT_LOSE ? 1 : 2);
        panelVSOnlineGameOver.Find("result").GetComponent<UITexture>().mainTexture = resultTexture[resultIndex];
        ItemManager itemManager = ItemManager.Instance();
        panelVSOnlineGameOver.Find("lose").GetComponent<UILabel>().text = "+" + itemManager.GetRewardCoin() + "*   EXP +" + itemManager.GetRewardExpr();

        buttonFreeVideo = panelVSOnlineGameOver.Find("btFreeVideo").GetComponent<UIButton>();
        bool freeVideo = GameVar.gameResult == Var.PVP_RESULT_LOSE && GameVar.EntryFee > 0 && !GameVar.IsTodayFreeVideoCollected() && Platform.IsUnityAdsReady();
        buttonFreeVideo.gameObject.SetActiveRecursively(freeVideo);
        base.Invoke("VsOnlineGameOver", 2.0f);
    }

    private void SetWarnText()
    {
        string text = string.Empty;
        string tips = string.Empty;
        if (warnType == WARN_TYPE_NAVIGATOR)
        {
            text = "Do you want to spend " + Var.partsPrices[Var.EQUIP_NAVIGATOR_INDEX] + "* to buy the " + Var.partNames[Var.EQUIP_NAVIGATOR_INDEX] + "?";
            tips = "[00ff00]Function:The score[-] [ffbb00]=10[-]";
        }
        else if (warnType == WARN_TYPE_STABILIZER)
        {
            text = "Do you want to spend " + Var.partsPrices[Var.EQUIP_STABILITY_INDEX] + "* to buy the " + Var.partNames[Var.EQUIP_STABILITY_INDEX] + "?";
            tips = "[00ff00]Function:Bow stability[-] [ffbb00]+1[-]";
        }
        else if (warnType == WARN_TYPE_TUTORIAL)
        {
            text = "You have finished the tutorial. Go back to the menu and start playing!";
        }
        else if (warnType == WARN_TYPE_SHOP_BOW)
        {
            text = "Your bow's range is too low for this stage, do you want to purchase a better one?";
        }
        else if (warnType >= WARN_TYPE_SHOP_EQUIP + 1 && warnType <= WARN_TYPE_SHOP_EQUIP + 9)
        {
            int arrowIndex = warnType - WARN_TYPE_SHOP_EQUIP;
            text = "Do you want to spend " + Var.arrowPrices[arrowIndex] + "* to buy the " + Var.arrowNames[arrowIndex] + "?";
            tips = Var.arrowWarnTips[arrowIndex];
        }
        else if (warnType == WARN_TYPE_OFFLINE)
        {
            text = "Do you want to leave the game?";
            if (GameVar.gameResult == -1)
            {
                tips = "The match is not over yet, leaving now loses it.";
            }
        }
        else if (warnType == Var.WARN_PLEASE_WAIT)
        {
            text = "connecting to the server, please wait...";
        }
        warnText.text = text;
        warnTextTips.text = tips;
    }
}
