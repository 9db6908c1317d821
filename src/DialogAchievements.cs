/*
 * Builds the achievement list from LevelLoader.taskList, showing one row per run of consecutive
 * tasks that share id_big. Each row's progress is read from ItemManager or GameVar, depending on
 * id_big. Once progress reaches the task count, a collect button is wired with id task.id + 1000.
 * The click records the task in the player's achievement list and sends it to NetManager.
 * OnCollectSuccess rebuilds the list, and the static instance set in Awake lets other code reach
 * the open dialog.
 */
using UnityEngine;

public class ItemTask
{
	public int	id;
	public int	id_big;
	public int	id_small;
	public int	icon_index;
	public string desp;
	public string name;
	public int	count;
	public int	reward;
	public bool	completed;
	public bool collected;

	public ItemTask()
	{
	}
}

public class DialogAchievements : MonoBehaviour,OnButtonClickListener
{
	public UIButton		buttonClose;
	public UIGrid		grid;
	public GameObject	itemPrefab;

	static DialogAchievements	_instance	= null;

	public DialogAchievements()
	{
	}

	public static DialogAchievements Instance()
	{
		return _instance;
	}

	void Awake()
	{
		_instance	= this;
		GameHelper.InitButtonClickListener (buttonClose, 0, this);
	}

	void OnEnable()
	{
		// DestroyImmediate is needed here because Destroy is deferred to the end of the frame, so
		// childCount would never drop and the loop would not end.
		while (grid.transform.childCount > 0)
			DestroyImmediate(grid.transform.GetChild(0).gameObject);

		ItemTask[] taskList	= LevelLoader.taskList;

		if (taskList == null)
			return;

		ItemTask	task_achieved	= null;

		for (int i=0; i<taskList.Length; i++)
		{
			ItemTask	task	= taskList[i];

			if (task == null)
				continue;

			// A group ends only when id_big changes between neighbouring entries, so a group split
			// across the list yields more than one row.
			if (task_achieved != null)
			{
				// new task group found
				if (task_achieved.id_big != task.id_big)
				{
					AddItem(task_achieved);
					task_achieved	= null;
				}
			}

			if (task_achieved == null)
			{
				task_achieved	= task;
			}
			else
			{
				// replace the task achieved we already found for this task group, if we met another task that has greater id_small and it is collected
				if ((task.id_big == task_achieved.id_big)
					&& (task.id_small > task_achieved.id_small)
					&& ItemManager.Instance().IsTaskAwardCollected(task_achieved.id)
					)
				{
					task_achieved	= task;
				}
			}
		}

		// Flushes the last group, which the loop never reaches a boundary for.
		if (task_achieved != null)
		{
			AddItem(task_achieved);
		}

		grid.repositionNow	= true;
		grid.Reposition();
	}

	void AddItem(ItemTask task)
	{
		Transform	new_item	= NGUITools.AddChild(grid.gameObject, itemPrefab).transform;

		UISprite		sprite_item	= new_item.Find("ItemAchievement").GetComponent<UISprite>();
		UISprite		check	= new_item.Find("check").GetComponent<UISprite>();
		UILabel			label_item_count	= new_item.Find("ItemAchievement/count").GetComponent<UILabel>();
		UILabel			label_desps	= new_item.Find("desp").GetComponent<UILabel>();
		UILabel			label_coin	= new_item.Find("coin").GetComponent<UILabel>();
		UILabel			label_money	= new_item.Find("Sprite/money").GetComponent<UILabel>();
		UIButton		button_collect	= new_item.Find("Sprite").GetComponent<UIButton>();
	
		sprite_item.spriteName	= "task"+task.icon_index;
		label_item_count.text	= string.Empty + task.count;
		label_desps.text	= task.desp;
		label_money.text	= task.reward + "*";

		ItemManager	itemManager	= ItemManager.Instance();

		// Stays -1 when id_big matches no category below. The label then reads "-1/count", and the
		// button stays disabled for any count of zero or more.
		int progress	= -1;

		// personal
		if (task.id_big == Var.ACHIEVEMENT_TYPE_LOGIN_DAYS)
		{
			progress	= GameVar.GetMaxLoginDays();
		}
		else if (task.id_big == Var.ACHIEVEMENT_TYPE_LEVEL)
		{
			progress	= itemManager.GetLevel(Var.ID_SELF);
		}

		// me
		else if (task.id_big == Var.ACHIEVEMENT_TYPE_WINS)
		{
			progress	= itemManager.GetPlayer(Var.ID_SELF).wins;
		}
		else if (task.id_big == Var.ACHIEVEMENT_TYPE_WINS_STREAK)
		{
			progress	= itemManager.GetPlayer(Var.ID_SELF).max_win_streak;
		}

		// per scene
		else if ((task.id_big <= Var.ACHIEVEMENT_TYPE_SCENE_4) && (task.id_big >=Var.ACHIEVEMENT_TYPE_SCENE_0))
		{
			// Maps the scene categories to scene indices, so SCENE_0 becomes index 0 and SCENE_4
			// becomes index 4.
			progress	= GameVar.GetScenePlayCount(task.id_big-Var.ACHIEVEMENT_TYPE_SCENE_0);
		}
			// per item
		else if ((task.id_big <= Var.ACHIEVEMENT_TYPE_RING11) && (task.id_big >= Var.ACHIEVEMENT_TYPE_RING8))		// 6 - 9 is particular reward count
		{
			// Adding 8 makes RING8 read ring count 8, up through RING11 reading ring count 11.
			progress	= GameVar.GetRingCount(task.id_big-Var.ACHIEVEMENT_TYPE_RING8+8);
		}

		label_coin.text		= progress.ToString() + "/" + task.count;

		if (itemManager.IsTaskAwardCollected(task.id))
		{
			check.gameObject.SetActiveRecursively(true);
			button_collect.gameObject.SetActiveRecursively(false);
		}
		else
		{
			if (progress >=task.count)
			{
				check.gameObject.SetActiveRecursively(false);
				button_collect.gameObject.SetActiveRecursively(true);
				button_collect.state	= UIButtonColor.State.Normal;
				button_collect.isEnabled	= true;
				// The 1000 offset separates collect buttons from the close button (id 0);
				// OnButtonClick subtracts it to recover the task id.
				GameHelper.InitButtonClickListener(button_collect, task.id+1000, this);
			}
			else
			{
				check.gameObject.SetActiveRecursively(false);
				button_collect.gameObject.SetActiveRecursively(true);
				// Shows the button greyed out rather than hiding it, so incomplete tasks keep the
				// same layout.
				button_collect.state	= UIButtonColor.State.Disabled;
				button_collect.isEnabled	= false;
			}
		}
	}

	public void OnCollectSuccess()
	{
		this.OnEnable ();
	}

	public void OnButtonClick(int buttonId)
	{
		// These are two separate ifs, but the close id 0 never satisfies the 1000 test, so at most
		// one branch runs.
		if (buttonId == 0)
		{
			GameHelper.DismissDialog(gameObject);
		}

		if (buttonId >= 1000)
		{
			int taskId	= buttonId - 1000;
			// Skipping already-collected tasks avoids adding a duplicate entry to the achievement
			// list on repeated clicks.
			if (!ItemManager.Instance().IsTaskAwardCollected(taskId))
			{
				// collect award
				ItemManager.Instance().GetAchievements(Var.ID_SELF).Add (taskId);	// record the achievement collected (not the award collected !!!)
				NetManager.Instance().CollectAchievement(taskId);
			}
		}
	}
}
