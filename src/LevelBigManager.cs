/*
 * Builds the vertical list of big-level cards for the level screen and routes card clicks back to
 * the scene. On the first Update after enabling or ReInit, Init works out each level's lock state
 * and its star and medal totals from saved progress. It then stacks padding and card prefabs
 * downward under this transform. Card clicks arrive through OnItemClick, which finds the level
 * data by its 1-based levelIndex. Update also raises the Christmas warning once the Christmas
 * scene is unlocked during that festival.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Per-level display data; the ordering puts the tutorial first, then unlocked levels before locked
/// ones, then ascending index.
/// </summary>
public class LevelBigData:System.IComparable{
	public int levelIndex;
	public int passLevel;
	public int starGet;
	public int medalGet;
	
	public bool locked;
	
	private bool is_tutorial;
	public int index;
	/// <summary>
	/// Only index 0 is flagged as the tutorial.
	/// </summary>
	public LevelBigData(int index){
		this.index=index;
		if(index==0){
			is_tutorial=true;
		}
	}
	public int CompareTo(object otherObject) 
	{
		LevelBigData other = otherObject as LevelBigData; 
		if(is_tutorial && !other.is_tutorial){
			return -1;
		}
		else if(!is_tutorial && other.is_tutorial){
			return 1;
		}
		if(locked && !other.locked){
			return 1;
		}
		else if(!locked && other.locked){
			return -1;
		}
		// When tutorial and lock state tie, index decides, so unlocked levels 3 and 5 sort as 3
		// before 5.
		if(index<other.index)
			return -1;
		else
			return 1;
	}
}

public class LevelBigManager : MonoBehaviour, OnItemClickerListener {
	public LevelScene levelScene;
	public UIScrollView scrollView;
	public GameObject itemResource;
	public GameObject itemPaddingResource;
	private bool initialized=false;

	/// <summary>
	/// Filled by Init in index order; OnItemClick searches it by levelIndex.
	/// </summary>
	private List<LevelBigData> level_list=new List<LevelBigData>();

	public bool scroll_to_end=false;
	private Texture2D[] bgTexture=new Texture2D[2];
	private Texture2D[] sceneTexture=new Texture2D[Var.MAX_SCENE_COUNT];
	/// <summary>
	/// Indexed by zero-based level index; Update reads the Christmas entry only after Init has
	/// filled it in the same frame.
	/// </summary>
	private LevelBigData[] scene_list=new LevelBigData[Var.MAX_LEVEL_BIG_COUNT];
	
	/// <summary>
	/// Loads the locked (slot 0) and unlocked (slot 1) card backgrounds and one preview texture per
	/// scene, using a 1-based number suffix in the resource name.
	/// </summary>
	void Awake(){
		Resources.UnloadUnusedAssets();
		
		bgTexture[0]=(Texture2D)Resources.Load("bglock", typeof(Texture2D));
		bgTexture[1]=(Texture2D)Resources.Load("bgpass", typeof(Texture2D));
		
		for(int i=0; i<Var.MAX_SCENE_COUNT; i++){			
			sceneTexture[i]=(Texture2D)Resources.Load("changjing"+(i+1), typeof(Texture2D));
		}
	}
	
	/// <summary>
	/// Forces a rebuild on the next Update and drops the previous cards at once.
	/// </summary>
	void OnEnable(){
		initialized=false;
		Clear();
	}
	
	private int last_unlock_level;
	
	private float timer;
	void Update() {
		if(!initialized){
			Init();
		}
		if(GameHelper.GetFestivalType()==Festivals.Christmas 
			&& !GameVar.IsNoticeChristmasShow()
			&& !scene_list[Var.SCENE_CHRISTMAS_INDEX].locked){
			// The timer is never reset in this class, so once it passes 0.8 s the warning is
			// requested on every frame while all three conditions hold.
			timer+=Time.deltaTime;
			if(timer>0.8f){
				levelScene.WarnChristmasLevel();
			}
		}
	}
	
	private void Clear(){
		level_list.Clear();
		for(int i=0; i<transform.childCount; i++){
			GameObject go=transform.GetChild(i).gameObject;
			
			// Object.Destroy takes effect at the end of the frame, so old children still exist
			// while Init adds new ones in the same frame.
			Object.Destroy(go);
		}
	}
	
	/// <summary>
	/// Only clears the flag; the rebuild happens in the next Update.
	/// </summary>
	public void ReInit(){
		initialized=false;
	}
	
	private void Init(){
		if(initialized){
			return;
		}
		initialized=true;
		
		Clear();
		
		int width=GameHelper.nguiWidth;
		// Add items
		int star_by_last=0;
		
		Festivals festival_type=GameHelper.GetFestivalType();
		last_unlock_level=-1;
		// Level i unlocks if it is the first level, if the previous level's star total reaches
		// LEVEL_PASS_STAR_COUNT[i], or if its saved lock flag is set. For example, 32 stars on
		// level 2 against a threshold of 30 opens level 3. Medals are counted only for levels
		// unlocked this way.
		for(int i=0; i<Var.MAX_LEVEL_BIG_COUNT; i++){
			LevelBigData data=new LevelBigData(i);
			data.levelIndex=i+1;
			data.passLevel=GameVar.GetLevelSmallUnlockCount(i);
			data.starGet=GameVar.GetLevelSmallStarCountTotal(i);
			data.medalGet=0;
			if((i==0) ||(star_by_last>=Var.LEVEL_PASS_STAR_COUNT[i] || GameVar.GetLevelBigLockStatus(i))){
				data.locked=false;
				last_unlock_level=i;
				// A medal is one small level with map type 0 whose best score reaches its maximum
				// target; small levels with no data are skipped.
				for(int j=0; j<Var.MAX_LEVEL_SMALL_COUNT; j++){
					DataLevel level=LevelLoader.getLevel(i, j);
					if(level==null)continue;
					int score=GameVar.GetLevelHighestScore(i, j);
					if(level.mapType==0 && score>=level.scoreTargetMax){
						data.medalGet+=1;
					}
				}
			}
			else if(i==Var.SCENE_CHRISTMAS_INDEX){
				// If stars and the flag did not open it, the Christmas scene opens during
				// Christmas once an earlier level at index 2 or above is unlocked. Outside
				// Christmas it opens only if at least one of its small levels has been passed.
				if(festival_type==Festivals.Christmas){
					if(last_unlock_level>=2){
						data.locked=false;
					}
					else{
						data.locked=true;
					}
				}
				else{
					if(data.passLevel>0){
						data.locked=false;
					}
					else{
						data.locked=true;
					}
				}
			}
			else{
				data.locked=true;
			}
			// Set for every level, locked or not, so the next level's threshold is checked against
			// this level's stars.
			star_by_last=data.starGet;
			// The unlock-all switch overrides the lock state only, so medals stay 0 for levels
			// that were locked.
			if(GameHelper.UNLOCKALL){
				data.locked=false;
			}
			scene_list[i]=data;
		}
		
		float pos=0;

		// Padding comes first, last and between each pair of cards; pos is the running distance
		// from the top.
		pos=AddItemPadding(pos);
		for(int i=0; i<Var.MAX_LEVEL_BIG_COUNT; i++){
			LevelBigData data=scene_list[i];
			level_list.Add(data);
			pos=AddItem(data, pos, width);
			pos=AddItemPadding(pos);
		}
		
		LogUtils.w("========= "+pos);
		scrollView.ResetPosition();
		if(scroll_to_end){
			scrollView.transform.localPosition=new Vector3(0, 2268-1134, 0); 
		}
	}
	
	/// <summary>
	/// Places the element so its top edge sits at -pos and returns its bottom; e.g. a 20-unit
	/// padding at pos 0 is centred at y -10 and returns 20.
	/// </summary>
	private float AddItemPadding(float pos){
		GameObject go=Object.Instantiate(itemPaddingResource) as GameObject;
		go.GetComponent<UIDragScrollView>().scrollView=scrollView;
		float height=go.GetComponent<UIWidget>().height;
		Transform tran=go.transform;
		tran.parent=transform;
		tran.localPosition=new Vector3(0, -pos-height/2, 0);
		tran.localScale=Vector3.one;
		return pos+height;
	}
	
	/// <summary>
	/// Instantiates and fills one card, stacked the same way as the padding, and wires its
	/// clickable Content child to this manager with levelIndex as the item id.
	/// </summary>
	private float AddItem(LevelBigData data, float pos, int width){
		GameObject go=Object.Instantiate(itemResource) as GameObject;
		GameObject go_content=go.transform.Find("Content").gameObject;
		go_content.GetComponent<UIDragScrollView>().scrollView=scrollView;
		go_content.GetComponent<ItemClicker>().itemClickListener=this;
		go_content.GetComponent<ItemClicker>().id=data.levelIndex;
		
		
		float height=go.GetComponent<UIWidget>().height;
		Transform tran=go.transform;
		tran.parent=transform;
		tran.localPosition=new Vector3(0, -pos-height/2, 0);
		tran.localScale=Vector3.one;

		// The outer widget is 2 units wider than the content and shadows.
		tran.GetComponent<UIWidget>().width=width+2;
		go_content.GetComponent<UIWidget>().width=width;
		go.transform.Find("bgShadowDown").GetComponent<UISprite>().width=width;
		go.transform.Find("bgShadowUpper").GetComponent<UISprite>().width=width;
		UITexture texture_bg=tran.Find("Content/bg").GetComponent<UITexture>();
		
		UISprite bgShadowUpper=tran.Find("bgShadowUpper").GetComponent<UISprite>();
		UISprite bgShadowDown=tran.Find("bgShadowDown").GetComponent<UISprite>();
		UISprite lock_sprite=tran.Find("Content/lock").GetComponent<UISprite>();
		UISprite pass=tran.Find("Content/pass").GetComponent<UISprite>();
		UITexture texture_level=tran.Find("Content/levelImage").GetComponent<UITexture>();
		UISprite levelCountBg=tran.Find("Content/levelCountBg").GetComponent<UISprite>();
		UILabel levelCountText=tran.Find("Content/levelCountText").GetComponent<UILabel>();
		UILabel levelNameText=tran.Find("Content/levelName/Label").GetComponent<UILabel>();
		UILabel starCountText=tran.Find("Content/stars/Label").GetComponent<UILabel>();
		UILabel medalCountText=tran.Find("Content/stars/medalCount").GetComponent<UILabel>();
		UISprite medalSprite=tran.Find("Content/stars/medal").GetComponent<UISprite>();

		// Texture and name arrays are indexed by levelIndex-1, so every level index must be below
		// their lengths.
		texture_level.mainTexture=sceneTexture[data.levelIndex-1];
		
		// The Christmas scene shows a red, starred name with no number; the others show their
		// 1-based position, e.g. index 2 reads 3. plus the name.
		if(data.index==Var.SCENE_CHRISTMAS_INDEX){
			levelNameText.text="* "+Var.sceneNames[data.levelIndex-1];
			levelNameText.color=Color.red;
		}
		else{
			levelNameText.text=(data.index+1)+". "+Var.sceneNames[data.levelIndex-1];
			levelNameText.color=Color.white;
		}
		
		// Click handling is enabled in both states, so locked cards still reach OnItemClick.
		if(data.locked){
			go_content.GetComponent<ItemClicker>().enabled=true;
			go_content.GetComponent<UIButtonScale>().enabled=true;
			
			bgShadowDown.enabled=false;
			bgShadowUpper.enabled=true;
			
			lock_sprite.enabled=true;
			levelCountBg.enabled=false;
			
			levelCountText.enabled=false;
			pass.enabled=false;
			
			texture_bg.mainTexture=bgTexture[0];
			// Locked cards show this level's star threshold instead of progress and hide the medal
			// display.
			starCountText.text=Var.LEVEL_PASS_STAR_COUNT[data.levelIndex-1]+" TO UNLOCK";
			medalSprite.gameObject.active=false;
			medalCountText.gameObject.active=false;
		}
		else{
			go_content.GetComponent<ItemClicker>().enabled=true;
			go_content.GetComponent<UIButtonScale>().enabled=true;
			
			bgShadowDown.enabled=true;
			bgShadowUpper.enabled=false;
			
			lock_sprite.enabled=false;
			levelCountBg.enabled=false;
			
			levelCountText.enabled=false;
			pass.enabled=false;
			
			texture_bg.mainTexture=bgTexture[1];
			starCountText.text=data.starGet+"/"+Var.LEVEL_STAR_TOTAL;
			medalCountText.text=data.medalGet+"/25";
			medalSprite.gameObject.active=true;
			medalCountText.gameObject.active=true;
			
			// A fully passed level shows the pass badge; otherwise it shows passed small levels
			// over the total.
			if(data.passLevel==Var.MAX_LEVEL_SMALL_COUNT){
				levelCountBg.enabled=false;
				levelCountText.enabled=false;
				pass.enabled=true;
			}
			else{
				levelCountBg.enabled=true;
				levelCountText.enabled=true;
				pass.enabled=false;
				levelCountText.text=data.passLevel+"/"+Var.MAX_LEVEL_SMALL_COUNT;
			}
		}
		
		return pos+height;
	}
	
	/// <summary>
	/// Matches on levelIndex, the id given to ItemClicker in AddItem; if nothing matches, data
	/// stays null and is passed on as is.
	/// </summary>
	public void OnItemClick(int scrollViewId, int itemId){
		LevelBigData data=null;
		foreach(LevelBigData l in level_list){
			if(l.levelIndex==itemId){
				data=l;
				break;
			}
		}
		levelScene.SelectLevelBig(itemId, data);
	}
	
}
