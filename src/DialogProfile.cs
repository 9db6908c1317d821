/*
 * Shows a player's profile (level, name, rank, stats and earned achievement icons) for the player
 * type passed to Init. Init must therefore run before the object is enabled, because OnEnable
 * reads player_type. For the self player, tapping the head cycles icon_current through the head
 * sprites. Whenever that differs from the saved icon_default, a confirm button appears, and
 * confirming stores the icon in ItemManager, sends it through NetManager and sets the GameVar
 * icon-changed flag. The achievement button only shows for the self player when Init supplied a
 * delegate.
 */
using UnityEngine;
using System.Collections;

public class DialogProfile : MonoBehaviour,OnButtonClickListener
{
	private const int BUTTON_ID_CLOSE	= 0;
	private const int BUTTON_ID_ACHIEVEMENT	= 1;
	private const int BUTTON_ID_HEAD	= 2;
	private const int BUTTON_ID_CHANGE_NAME	= 3;
	private const int BUTTON_ID_CONFIRM_ICON_INDEX	= 4;

	public UIButton		buttonClose;
	public UIButton		buttonAchievement;
	public UIButton		playerHead;
	public UIButton		buttonEdit;
	public UIButton		buttonConfirm;
	public UISprite		playerLevelP;
	public UILabel		playerLevel;
	public UILabel		playerName;
	public UILabel		playerRank;
	public Transform	playerHeadPos;
	public UILabel		textBullEyeCount;
	public UILabel		textTotalAward;
	public UILabel		textWinningRate;
	public UIGrid		grid;
	public GameObject	itemPrefab;

	int		player_type;
	EventDelegate		showAchievement;

	int icon_default;
	int	icon_current;

	public DialogProfile()
	{
	}

	public void Init(int player_type, EventDelegate showAchievement)
	{
		this.player_type	= player_type;
		this.showAchievement	= showAchievement;
	}
	
	void Awake()
	{
		// These ids are the BUTTON_ID constants checked in OnButtonClick.
		GameHelper.InitButtonClickListener (buttonClose, BUTTON_ID_CLOSE, this);
		GameHelper.InitButtonClickListener (buttonAchievement, BUTTON_ID_ACHIEVEMENT, this);
		GameHelper.InitButtonClickListener (playerHead, BUTTON_ID_HEAD, this);
		GameHelper.InitButtonClickListener (buttonEdit, BUTTON_ID_CHANGE_NAME, this);
		GameHelper.InitButtonClickListener (buttonConfirm, BUTTON_ID_CONFIRM_ICON_INDEX, this);
	}

	void OnEnable()
	{
		ItemManager itemManager	= ItemManager.Instance();

		// Both indices are reset from ItemManager on every enable, so a head choice left
		// unconfirmed is dropped when the dialog reopens. The call below cannot show the confirm
		// button because the index equals icon_default.
		icon_current	= icon_default	= itemManager.GetIconIndex(player_type);
		ChangeIconIndex(icon_default);

		playerLevel.text	= "Lv."+itemManager.GetLevel(player_type);
		playerLevelP.fillAmount		= itemManager.GetLevelProgress(player_type);
		playerName.text		= itemManager.GetName(player_type);
		// Clears any confirm button left visible from an earlier opening.
		buttonConfirm.gameObject.SetActiveRecursively(false);
		TweenColor		tweenColor	= playerHeadPos.GetComponent<TweenColor>();
		if (player_type == Var.ID_SELF)
		{
			buttonEdit.gameObject.SetActiveRecursively(true);
			playerHead.enabled	= true;
			// The head colour tween restarts on each opening until an icon change has been
			// confirmed, which sets this GameVar flag.
			if (!GameVar.GetIsIconChanged())
			{
				tweenColor.enabled	= true;
				tweenColor.ResetToBeginning();
				tweenColor.PlayForward();
			}
			else
			{
				tweenColor.enabled	= false;
			}
		}
		else
		{
			buttonEdit.gameObject.SetActiveRecursively(false);
			playerHead.enabled	= false;
			tweenColor.enabled	= false;
		}

		int	rank	= itemManager.GetRank(player_type);
		// A rank of zero or less hides the rank text and lowers the head from y 140 to y 110 to
		// fill the gap.
		if (rank>0)
		{
			playerRank.text	= "Rank: " + rank;
			playerHeadPos.localPosition	= new Vector3(-171,140,0);
		}
		else
		{
			playerRank.text	= string.Empty;
			playerHeadPos.localPosition	= new Vector3(-171,110,0);
		}
		textTotalAward.text		= string.Empty + itemManager.GetTotalAward(player_type);
		textWinningRate.text	= itemManager.GetWinningRate(player_type);
		textBullEyeCount.text	= string.Empty + itemManager.GetBullEyeCount(player_type);

		// DestroyImmediate lets childCount fall on each pass; a deferred Destroy would keep the
		// loop spinning.
		while (grid.transform.childCount > 0)
			DestroyImmediate(grid.transform.GetChild(0).gameObject);

		if (player_type == Var.ID_SELF && showAchievement != null)
		{
			buttonAchievement.gameObject.SetActiveRecursively(true);
		}
		else
		{
			buttonAchievement.gameObject.SetActiveRecursively(false);
		}

		System.Collections.ArrayList achievements	= ItemManager.Instance().GetAchievements(player_type);
		for (int i=0; i<achievements.Count; i++)
		{
			int	taskId	= (int)achievements[i];
			// Entries of -1 and ids that LevelLoader cannot resolve are skipped rather than shown
			// as empty icons.
			if (taskId == -1)
				continue;
			ItemTask task	= LevelLoader.GetAchievement(taskId);
			if (task == null)
				continue;
			AddItem(task);
		}

		grid.repositionNow	= true;
		grid.Reposition();
	}

	void AddItem(ItemTask task)
	{
		Transform	new_item	= NGUITools.AddChild(grid.gameObject, itemPrefab).transform;
		new_item.localScale	= new Vector3(0.8f, 0.8f, 0.8f);
		UISprite		sprite_item	= new_item.GetComponent<UISprite>();
		UILabel			label_item_count	= new_item.Find("count").GetComponent<UILabel>();

		sprite_item.spriteName	= "task"+task.icon_index;
		label_item_count.text	= task.count+"+";
	}

	void ChangeIconIndex(int index)
	{
		playerHead.normalSprite		= "head"+index;
		playerHead.pressedSprite	= playerHead.normalSprite;

		// Stopping the tween and forcing white removes any tint the tween left mid-animation once
		// a new head is picked.
		if (index != icon_default && player_type == Var.ID_SELF)
		{
			buttonConfirm.gameObject.SetActiveRecursively(true);
			playerHeadPos.GetComponent<TweenColor>().enabled	= false;
			playerHeadPos.GetComponent<UISprite>().color	= Color.white;
		}
	}

	void Update()
	{
		if (player_type == Var.ID_OPPO)
			return;

		// Rewrites the name every frame for any player_type except ID_OPPO, so a name changed
		// through the platform dialog appears without reopening the profile.
		playerName.text		= ItemManager.Instance().GetName(Var.ID_SELF);
	}

	public void OnButtonClick(int buttonId)
	{
		if (buttonId == BUTTON_ID_CLOSE)
		{
			GameHelper.DismissDialog(gameObject);
		}
		else if (buttonId == BUTTON_ID_ACHIEVEMENT)
		{
			if (showAchievement != null)
				showAchievement.Execute();
		}
		else if (buttonId ==  BUTTON_ID_HEAD)
		{
			// Cycles 0–6, so 6 wraps to 0. MAX_ICON_COUNT must match the number of head sprites.
			icon_current	= (icon_current+1)%Var.MAX_ICON_COUNT;	// there is 7 types of head pictures
			ChangeIconIndex(icon_current);
		}
		else if (buttonId == BUTTON_ID_CONFIRM_ICON_INDEX)
		{
			// Updating icon_default means cycling back to this head later will not show the
			// confirm button again.
			icon_default	= icon_current;

			ItemManager.Instance().SetIconIndex(icon_current);
			NetManager.Instance().ChangeIconIndex(icon_current);
			buttonConfirm.gameObject.SetActiveRecursively(false);

			GameVar.SetIconChanged();
		}
		else if (buttonId == BUTTON_ID_CHANGE_NAME)
		{
			Platform.ShowOriginalDialog (Var.DIALOG_ORIGINAL_CHANGENAME);
		}
	}
}
