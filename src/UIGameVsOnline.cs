/*
 * Keeps the two player panels of an online match in step with ItemManager, rewriting each player's
 * head sprite, level and name every frame. playerMine and playerOppo must be assigned before
 * Awake, which looks up their child widgets by path.
 */
using UnityEngine;

public class UIGameVsOnline : MonoBehaviour {

	public GameObject playerMine;
	public GameObject playerOppo;

	private UISprite playerHeadA;
	private UISprite playerHeadB;

	private UILabel playerLevelA;
	private UILabel playerLevelB;
	private UILabel playerNameA;
	private UILabel playerNameB;


	void Awake(){
		playerHeadA = playerMine.transform.Find("player/head").GetComponent<UISprite>();
		playerHeadB = playerOppo.transform.Find("player/head").GetComponent<UISprite>();
		playerLevelA = playerMine.transform.Find("level").GetComponent<UILabel>();
		playerLevelB = playerOppo.transform.Find("level").GetComponent<UILabel>();
		playerNameA = playerMine.transform.Find("name").GetComponent<UILabel>();
		playerNameB = playerOppo.transform.Find("name").GetComponent<UILabel>();
	}

	void Update(){
		ItemManager itemManager = ItemManager.Instance();
		// Until an ItemManager instance exists, the frame is skipped and the widgets keep whatever
		// they showed before.
		if( itemManager == null ){
			return;
		}
		playerHeadA.spriteName = "head"+itemManager.GetIconIndex(Var.ID_SELF);
		playerHeadB.spriteName = "head"+itemManager.GetIconIndex(Var.ID_OPPO);
		playerHeadA.MakePixelPerfect();
		playerHeadB.MakePixelPerfect();

		playerLevelA.text = "Lv."+itemManager.GetLevel(Var.ID_SELF);
		playerLevelB.text = "Lv."+itemManager.GetLevel(Var.ID_OPPO);

		playerNameA.text = itemManager.GetName(Var.ID_SELF);
		playerNameB.text = itemManager.GetName(Var.ID_OPPO);
	}	


}
