/*
 * Builds the level grid for the region in GameVar.levelBig each time the object is enabled.
 * Existing children are destroyed, then one LevelSmallData per level is computed from saved
 * progress and the level table. AddItem turns each one into a prefab instance in a three-column
 * grid. A tap on an unlocked item reports its index to LevelScene.SelectLevelSmall.
 */
using UnityEngine;

/// <summary>
/// Per-item view values: starCount -1 hides the star row, cupStatus 0 hides the cup, and 1 or 2
/// picks the cup's sprite.
/// </summary>
class LevelSmallData{
	public int levelIndex;
	public bool locked;
	public int mapType;
	public int starCount;
	public int cupStatus;
}

public class LevelSmallManager : MonoBehaviour, OnItemClickerListener {

	public UIScrollView scrollView;
	public GameObject itemResource;
	public LevelScene levelScene;

	public void OnEnable () {
		for (int i = 0; i < transform.childCount; i++) {
			GameObject child = transform.GetChild(i).gameObject;
			Destroy(child);
		}
		
		int unlockLevel = GameVar.GetLevelSmallUnlockCount(GameVar.levelBig);
		
		for (int i = 0; i < Var.MAX_LEVEL_SMALL_COUNT; i++) {
			LevelSmallData itemData = new LevelSmallData();
			itemData.levelIndex = i + 1;
			// Index unlockLevel itself is open: an unlock count of 2 leaves indices 0 to 2
			// playable.
			itemData.locked = i > unlockLevel;
			if(GameHelper.UNLOCKALL){
				itemData.locked = false;
			}
			DataLevel dataLevel = LevelLoader.getLevel(GameVar.levelBig, i);
			itemData.mapType = dataLevel.mapType;
			itemData.starCount = itemData.locked || itemData.mapType != 0 ? -1 : GameVar.GetLevelSmallStarCount(GameVar.levelBig, i);
			int maxScore = GameVar.GetLevelHighestScore(GameVar.levelBig, i);
			// The cup is 1 when the best score reaches scoreTargetMax and 2 when the level was
			// played but scored below it. It is 0 when the level is unplayed, locked or a special
			// map. With a maximum of 300, a best of 250 gives 2.
			itemData.cupStatus = itemData.locked || itemData.mapType != 0 ? 0 : maxScore >= dataLevel.scoreTargetMax ? 1 : (maxScore == 0 ? 0 : 2);
			// An unplayed level with no stars shows no star row at all.
			if(maxScore == 0 && itemData.starCount == 0){
				itemData.starCount = -1;
			}
			AddItem(itemData, i);
		}
		scrollView.ResetPosition ();
	}


	void AddItem(LevelSmallData item, int index) {
		GameObject prefabItem = (GameObject)Instantiate(itemResource);
		ItemClicker itemClicker = prefabItem.GetComponent<ItemClicker>();
		prefabItem.GetComponent<UIDragScrollView>().scrollView = scrollView;


		Transform t = prefabItem.transform;
		t.parent = scrollView.transform;
		// Items sit in three columns 140 apart, centered on x 0, with rows going down: index 4
		// lands at (0, -140).
		t.localPosition = new Vector3((index % 3) * 140 - 140, -(index / 3) * 140, 0);
		t.localScale = Vector3.one;

		itemClicker.itemClickListener = this;
		itemClicker.scrollViewId = 1;
		// The id is the 0-based index that OnItemClick passes to SelectLevelSmall, while the label
		// shows index + 1.
		itemClicker.id = index;

		UISprite sprite_bg = t.Find("bg").GetComponent<UISprite>();
		UISprite sprite_star = t.Find("star").GetComponent<UISprite>();
		UISprite sprite_lock = t.Find("lock").GetComponent<UISprite>();
		UILabel label = t.Find("level").GetComponent<UILabel>();
		UISprite sprite_cup = t.Find("cup").GetComponent<UISprite>();
		
		label.text = "" + item.levelIndex;
		
		if(item.starCount == -1 || item.mapType == 1 || item.mapType == 2){
			t.Find("star1").gameObject.SetActiveRecursively(false);
			t.Find("star2").gameObject.SetActiveRecursively(false);
			t.Find("star3").gameObject.SetActiveRecursively(false);
		}else{
			for(int i = 1; i < 4; i ++){
				GameObject star = t.Find("star" + i).gameObject;
				star.SetActiveRecursively(true);
				UISprite starImg = star.GetComponent<UISprite>();
				// With starCount 2, star1 and star2 get "stara" and star3 gets "starb".
				if(i <= item.starCount){
					starImg.spriteName = "stara";
				}else{
					starImg.spriteName = "starb";
				}
			}


		}
		
		// Locked items take no clicks and play no press animation. They are grayed and show the
		// lock instead of the number.
		if (item.locked) {
			prefabItem.GetComponent<ItemClicker>().enabled = false;
			prefabItem.GetComponent<UIPlayAnimation>().enabled = false;
			sprite_bg.color =  Color.gray;
			sprite_star.color =  Color.gray;
			sprite_lock.enabled = true;
			label.enabled = false;
		}else{
			prefabItem.GetComponent<ItemClicker>().enabled = true;
			prefabItem.GetComponent<UIPlayAnimation>().enabled = true;
			sprite_bg.color =  Color.white;
			sprite_star.color =  Color.white;
			sprite_lock.enabled = false; 
			label.enabled = true;
		}
		if (item.cupStatus == 0) {
			sprite_cup.gameObject.SetActiveRecursively(false);
		} else {
			sprite_cup.gameObject.SetActiveRecursively(true);
			if(item.cupStatus == 1){
				sprite_cup.spriteName = "rewardcup";
			}else{
				sprite_cup.spriteName = "rewardcupx";
				sprite_cup.transform.Find("Sprite").gameObject.SetActiveRecursively(false);
			}
		}
		// The single star sprite appears only on reward and gift maps, types 1 and 2.
		if(item.mapType == 1 || item.mapType == 2){
			sprite_star.enabled = true;
		}else{
			sprite_star.enabled = false;
		}
	}


	public void OnItemClick(int scrollViewId, int itemId) {
		levelScene.SelectLevelSmall (itemId);
	}
}
