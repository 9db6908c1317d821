/*
 * Drives the online versus lobby in two stages: a select stage that pages through arenas, and a
 * matching stage shown while waiting for an opponent. Show switches stages and fills fee, reward
 * and player labels from 1-based ItemManager maps. SetIndex wraps and saves the arena index and
 * slides the old and new panels, and ChangeText fades the title back in. The play button checks
 * coins and bow range before NetManager.Match; OnMatchResultReceived shows the result or loads the
 * game scene.
 */
using UnityEngine;
using zenradex;

public class VsOnlineStageManager : MonoBehaviour, OnButtonClickListener
{
	public const int STAGE_SELECT = 0;
	public const int STAGE_MATCHING = 1;

	int stageCurrent = 0;
	public GameObject stageSelect;
	public GameObject stageMatching;
	

	UISprite playerHead;
	public UILabel playerLevel, playerName;
	public UISprite playerLevelProgress;

	public UIWidget[] stages;
	private string[] spriteNames = { "Primary", "Medium", "Premium", "Master", "Special"  };
	private int[] stageIconIndex = { 0, 1, 2, 3, 4, 5 };
	private UnityEngine.Texture2D[] sceneTexture = new UnityEngine.Texture2D[5];
	public UISprite[] sprites;

	/// <summary>
	/// Filled in Awake from each stage's Bottom/text1..text3 labels. They are sized 5, so stages
	/// needs at least five entries and sprites at most five.
	/// </summary>
	private UILabel[] textEntryFee = new UILabel[5];
	private UILabel[] textAward = new UILabel[5];
	private UILabel[] textOnlinePlayer = new UILabel[5];
	public UILabel text;

	public TweenAlpha actionText;
	private TweenPosition actionStageA,actionStageB;

	private int lastIndex = -1;

	public UIButton buttonLeft;
	public UIButton buttonRight;
	public UIButton buttonPlay;
	public UIButton buttonHead;
	public UIButton buttonAchievements;

	public LevelScene levelScene;
	MatchingScene matchingScene;
	public DialogProfile dialogProfile;
	public DialogAchievements dialogAchivements;

	private const float TIME_MAX_MATCHING = 58000;
	/// <summary>
	/// Sums Time.deltaTime while matching. Show resets it on entering the matching stage.
	/// </summary>
	float timeCounting = 0;

	/// <summary>
	/// Set when the achievements dialog opens, so Update refreshes the achievement button once
	/// after that dialog closes.
	/// </summary>
	bool is_showing_achievements = false;

	int index = 0;

	public void Show(int stage)
	{
		gameObject.SetActiveRecursively(true);
		stageCurrent = stage;
		if (stageCurrent == STAGE_SELECT)
		{
			levelScene.EnableTopButtons(true, true);
			CheckButtonAchievement();

			// The last arena viewed is restored, then SetIndex with show_action 0 shows it without
			// sliding.
			index = GameVar.GetVsOnlineSceneIndex();
			stageMatching.SetActiveRecursively(false);

			for (int i = 0; i < sprites.Length; i++)
			{
				// Maps are numbered from 1, so arena i reads map i + 1; a missing map leaves that
				// arena's labels unchanged.
				CCMap map = ItemManager.Instance().GetMap(i + 1);
				if (map == null)
					continue;
				textEntryFee[i].text = "" + map.EntryFee;
				textAward[i].text = "" + map.Reward;
				if (ItemManager.is_using_online_player) {
					textOnlinePlayer[i].text = "" + map.OnlinePlayerCount;
				}
			}
			SetIndex(index, 0);
		}
		else
		{
			levelScene.EnableTopButtons(true, false);
			stageSelect.SetActiveRecursively(false);
			timeCounting = 0;
		}
	}

	// Use this for initialization
	void Awake()
	{
		matchingScene = stageMatching.GetComponent<MatchingScene>();
		playerHead = buttonHead.transform.Find("head").GetComponent<UISprite>();
		for (int i = 0; i < 5; i++)
		{
			sceneTexture[i] = (Texture2D)Resources.Load("changjing" + (i + 1), typeof(Texture2D));
		}

		// Click ids: 0 left, 1 right, 2 play, 3 head, 4 achievements; OnButtonClick switches on
		// these numbers.
		GameHelper.InitButtonClickListener(buttonLeft.gameObject, 0, this);
		GameHelper.InitButtonClickListener(buttonRight.gameObject, 1, this);
		GameHelper.InitButtonClickListener(buttonPlay.gameObject, 2, this);
		GameHelper.InitButtonClickListener(buttonHead.gameObject, 3, this);
		GameHelper.InitButtonClickListener(buttonAchievements, 4, this);

		for (int j = 0; j < 5; j++)
		{
			textEntryFee[j] = stages[j].transform.Find("Bottom/text1").GetComponent<UILabel>();
			textAward[j] = stages[j].transform.Find("Bottom/text2").GetComponent<UILabel>();
			textOnlinePlayer[j] = stages[j].transform.Find("Bottom/text3").GetComponent<UILabel>();
			stages[j].transform.Find("ItemLevelBig/Content/levelName/Label").GetComponent<UILabel>().text = Var.sceneNames[j];
			stages[j].transform.Find("ItemLevelBig/Content/levelImage").GetComponent<UITexture>().mainTexture = sceneTexture[stageIconIndex[j]];
		}
	}
	void OnEnable() {
		playerLevel.text = "Lv." + ItemManager.Instance().GetLevel(Var.ID_SELF);
		playerLevelProgress.fillAmount = ItemManager.Instance().GetLevelProgress(Var.ID_SELF);
	}

	// Update is called once per frame
	void Update()
	{
		playerName.text = ItemManager.Instance().GetName(Var.ID_SELF);
		playerName.MakePixelPerfect();
		playerHead.spriteName = "head" + ItemManager.Instance().GetIconIndex(Var.ID_SELF);
		playerHead.MakePixelPerfect();

		if (stageCurrent == STAGE_MATCHING)
		{
			timeCounting += Time.deltaTime;
			// Once the wait exceeds TIME_MAX_MATCHING the match request is withdrawn and the
			// select stage returns.
			if (timeCounting > TIME_MAX_MATCHING)
			{
				NetManager.Instance().MatchQuit(GameVar.contestType);
				Show(STAGE_SELECT);
			}
		} else {
			// The closing of dialogAchivements is detected by polling its active flag; the button
			// pulse is rechecked once, then the flag is cleared.
			if (is_showing_achievements 
				&& !dialogAchivements.gameObject.active) {

				is_showing_achievements = false;

				CheckButtonAchievement();
			}
		}
	}

	public bool isMatching()
	{
		return (stageCurrent == STAGE_MATCHING);
	}

	/// <summary>
	/// In the matching stage the matching scene shows the result and both top buttons are disabled.
	/// In the select stage the game scene loads at once.
	/// </summary>
	public void OnMatchResultReceived()
	{
		if (this.stageCurrent == STAGE_MATCHING)
		{
			levelScene.EnableTopButtons(false, false);
			matchingScene.ShowResult();
		}
		else
		{
			GameHelper.GotoGameScene(GameMode.VsOnline);
		}
	}

	public void OnButtonClick(int buttonId)
	{
			switch (buttonId)
			{
				case Var.BUTTON_ID_BACK:
				// Back closes the profile dialog first, then the achievements dialog. Only with
				// neither open does it leave for the menu from the select stage, or cancel the
				// match from the matching stage.
				if (dialogProfile.gameObject.active)
				{
					GameHelper.DismissDialog(dialogProfile);
				}
				else if (dialogAchivements.gameObject.active) {
					GameHelper.DismissDialog(dialogAchivements);
				}
				else
				{
					if (this.stageCurrent == STAGE_SELECT)
					{
						Application.LoadLevel(GameHelper.SCENE_MENU);
					}
					else
					{
						NetManager.Instance().MatchQuit(GameVar.contestType);
						Show(STAGE_SELECT);
					}
				}
					break;
				case 0:    //display last level
					SetIndex(index - 1, -1);
					break;
				case 1:    //display next level
					SetIndex(index + 1, 1);
					break;
				case 2:    //start game at this level
				// Fee and reward go to GameVar before the checks below. With index 2, map 3 is
				// read, and if coins and bow range suffice, contest type 3 is matched.
				CCMap map = ItemManager.Instance().GetMap(index + 1);
				if (map == null)
				{
					LogUtils.w("no map is getted?");
					break;
				}
				int fee = map.EntryFee;
				GameVar.EntryFee = fee;
				GameVar.RewardCoin = map.Reward;
				if (GameVar.GetUserCoins() >= fee)
				{
					int bowID = GameVar.GetBowEquipIndex();
					// The equipped bow's range from Var.bowDistance must reach map.Distance; a
					// shorter bow shows a warning instead of matching.
					int bowDistance = Var.bowDistance[bowID];
					if (bowDistance < map.Distance)
					{//warn! You need a bow with larger distance!
						levelScene.WarnDistance();
					}
					else
					{
						GameVar.contestType = index + 1;
						NetManager.Instance().Match(index + 1, bowID);
						Show(STAGE_MATCHING);
					}
				}
				else
				{ //coins are not enough
					levelScene.ShowPurchasePanel(true);
				}
				break;
				case 3://head
				// The profile dialog gets ShowDialogAchievement as a callback, which closes it and
				// opens the achievements dialog through case 4.
				dialogProfile.Init(Var.ID_SELF, new EventDelegate(this, "ShowDialogAchievement"));
					dialogProfile.gameObject.SetActiveRecursively(true);
					break;
			case 4://trophy and achievements
				is_showing_achievements = true;
				dialogAchivements.gameObject.SetActiveRecursively(true);
				break;
			}
	}
	public void ShowDialogAchievement()
	{
		GameHelper.DismissDialog(dialogProfile);
		OnButtonClick(4);
	}
	public void SetTextNames(string[] names)
	{
		spriteNames = names;
	}

	/// <summary>
	/// show_action is 0 for an instant switch, -1 when paging left and 1 when paging right; its
	/// sign sets the slide direction.
	/// </summary>
	public void SetIndex(int level, int show_action)
	{
		// Out-of-range levels wrap: with five stages, -1 becomes 4 and 5 becomes 0, so paging
		// never stops at an end.
		if (level < 0)
		{
			level = stages.Length - 1;
		}
		else if (level >= stages.Length)
		{
			level = 0;
		}

		lastIndex = index;
		index = level;

		GameVar.SetVsOnlineSceneIndex(index);
		LogUtils.w("set index: " + index + " show_action:" + show_action + "  " + lastIndex);

		// Every arena is hidden and its tween stopped with the panel at (0, 21, 0); the chosen one
		// is re-enabled below.
		for (int i = 0; i < sprites.Length; i++)
		{
			sprites[i].spriteName = "difa";
			stages[i].gameObject.SetActiveRecursively(false);

			stages[i].gameObject.transform.localPosition = new Vector3(0, 21, 0);
			stages[i].gameObject.GetComponent<TweenPosition>().enabled = false;
			stages[i].gameObject.GetComponent<TweenPosition>().isUsingAnimationCurve = false;
		}

		sprites[level].spriteName = "difb";
		stages[index].gameObject.SetActiveRecursively(true);

		if (show_action == 0)
		{
			text.text = spriteNames[index];
			stages[index].alpha = 1;
		}
		else
		{
			float iconY = stages[index].gameObject.transform.localPosition.y;
			if (lastIndex == -1)
			{
				actionStageA = null;
			}
			else
			{
				stages[lastIndex].gameObject.SetActiveRecursively(true);
				actionStageA = stages[lastIndex].gameObject.GetComponent<TweenPosition>();
				actionStageA.enabled = true;
				// The outgoing arena slides from centre to one screen width on the opposite side.
				// Paging right (1) sends it to -nguiWidth, and paging left sends it to +nguiWidth.
				actionStageA.to = new Vector3(-1 * show_action * GameHelper.nguiWidth, iconY, 0);
				actionStageA.from = new Vector3(0, iconY, 0);

				actionStageA.method = UITweener.Method.EaseOut;
				actionStageA.delay = 0;
				actionStageA.duration = 0.8f;
				actionStageA.ResetToBeginning();
				actionStageA.PlayForward();
			}

			stages[index].gameObject.SetActiveRecursively(true);
			actionStageB = stages[index].gameObject.GetComponent<TweenPosition>();

			// The incoming arena starts one screen width away on the paging side and eases to the
			// centre over 0.8 s.
			Vector3 newPosition = new Vector3(show_action * GameHelper.nguiWidth, iconY, 0);
			stages[index].gameObject.transform.position = newPosition;

			actionStageB.enabled = true;
			actionStageB.from = newPosition;
			actionStageB.to = new Vector3(0, iconY, 0);
			actionStageB.method = UITweener.Method.EaseOut;
			actionStageB.delay = 0;
			actionStageB.duration = 0.8f;
			actionStageB.ResetToBeginning();
			actionStageB.PlayForward();

			actionText.from = 1;
			actionText.to = 0;
			actionText.duration = 0.4f;
			actionText.ResetToBeginning();
			actionText.PlayForward();
			// The title fades out over 0.4 s; ChangeText runs when the fade ends to swap the text
			// and fade it in. ChangeText also hides the previous arena.
			Invoke("ChangeText", actionText.delay + actionText.duration);
		}
	}
	
	private void ChangeText()
	{
		text.text = spriteNames[index];
		actionText.from = 0;
		actionText.to = 1;
		actionText.duration = 0.4f;
		actionText.ResetToBeginning();
		actionText.PlayForward();
		if (lastIndex != -1)
		{
			stages[lastIndex].gameObject.SetActiveRecursively(false);
			actionStageA.enabled = false;
		}
	}

	void CheckButtonAchievement()
	{
		// The achievement button is reset to normal size and pulses only while
		// CheckAchievementsFinished reports a claimable task.
		TweenScale anim = buttonAchievements.GetComponent<TweenScale>();

		buttonAchievements.transform.localScale = Vector3.one;
		if (CheckAchievementsFinished())
		{
			anim.enabled = true;
			anim.ResetToBeginning();
			anim.PlayForward();
		}
		else
		{
			anim.enabled = false;
		}
	}

	bool CheckAchievementsFinished()
	{
		// Returns true at the first task whose award is uncollected and whose progress has reached
		// task.count. Progress stays -1 for an id_big not matched below. Ring tasks count from
		// ring 8, so an id_big of ACHIEVEMENT_TYPE_RING8 + 2 reads GetRingCount(10). Scene tasks
		// use their offset from ACHIEVEMENT_TYPE_SCENE_0.
		ItemTask[] taskList = LevelLoader.taskList;
		if (taskList == null)
			return false;

		ItemManager im = ItemManager.Instance();

		for (int i = 0; i < taskList.Length; i++)
		{
			ItemTask task = taskList[i];
			if (task == null || im.IsTaskAwardCollected(task.id))
				continue;
			int progress = -1;
			if (task.id_big == Var.ACHIEVEMENT_TYPE_LOGIN_DAYS)
			{
				progress = GameVar.GetMaxLoginDays();
			} else if (task.id_big == Var.ACHIEVEMENT_TYPE_LEVEL) //level_up
			{
				progress = im.GetLevel(Var.ID_SELF);
			} else if (task.id_big == Var.ACHIEVEMENT_TYPE_WINS) //win
			{
				progress = im.GetPlayer(Var.ID_SELF).wins;
			} else if ( task.id_big == Var.ACHIEVEMENT_TYPE_WINS_STREAK) // win_streak
			{
				progress = im.GetPlayer(Var.ID_SELF).max_win_streak;
			}else if (task.id_big <= Var.ACHIEVEMENT_TYPE_SCENE_4 && task.id_big >= Var.ACHIEVEMENT_TYPE_SCENE_0) //times
			{
				progress = GameVar.GetScenePlayCount(task.id_big - Var.ACHIEVEMENT_TYPE_SCENE_0);
			} else if (task.id_big <=Var.ACHIEVEMENT_TYPE_RING11 && task.id_big >= Var.ACHIEVEMENT_TYPE_RING8){
				progress = GameVar.GetRingCount(task.id_big - Var.ACHIEVEMENT_TYPE_RING8 + 8);
			}
			
			if (progress >= task.count)
			{
				return true;
			}
		}

		return false;
	}
}
