/*
 * Drives the level-selection scene: the region list, the per-region level grid, the versus-online
 * picker, the shop, a purchase panel and a warning dialog. Navigation goes through a small
 * fixed-size stack of panel ids. PushPanel records an id and ShowPanel toggles the GameObjects for
 * it, while PopPanel reveals the entry beneath or loads the menu scene once the stack is empty.
 * Button presses arrive in OnButtonClick, and both the Escape key and the back button go through
 * OnButtonBackClick. warnType is set before a warning is pushed and picks the dialog's text and
 * what its OK button does.
 */
using UnityEngine;
using DG.Tweening;
using System;
using GPG;


public class LevelScene : MonoBehaviour, OnButtonClickListener {

	public UIScrollView levelBig;
	public UIScrollView levelSmall;
	public VsOnlineStageManager panelVSOnlineSelect;
	public GameObject panelShop;
	public UIWidget panelShopUI;
	public GameObject dialogWarning;
	public UILabel dialogWarningContent;
	public UILabel coinsTotal;
	public UIWidget panelPurchase;
	LevelBigManager levelBigManager;

	public UIButton buttonBack;
	public UIButton buttonCoin;
	public UIButton buttonShop;
	public UIButton buttonFreeVideo;
	public GameObject snowEffect;

	/// <summary>
	/// Stack of panel ids. top counts the entries in use, so the visible panel is panelIdStack[top
	/// - 1], and top == 0 means the stack is empty.
	/// </summary>
	int[] panelIdStack = new int[PANEL_STACK_MAX]; 
	int top=0;
	ShopScene shopScene;
	private static LevelScene _instance;

	/// <summary>
	/// _instance is set in Awake, so this returns null until a LevelScene has woken, and afterwards
	/// returns the one that woke most recently.
	/// </summary>
	public static LevelScene Instance()
	{
		return _instance;
	}

	/// <summary>
	/// Global data and level tables are initialized here, before OnEnable and before any list reads
	/// them. The free-video button is optional. Its colors are made white so that its disabled look
	/// comes only from the sprite swap, and force=true applies the disabled state even when
	/// isEnabled already matches.
	/// </summary>
	void Awake (){
		_instance = this;
		GlobalDefine.init();
		GameVar.init();
		LevelLoader.LoadLevels();
		shopScene = panelShopUI.GetComponent<ShopScene>();
		levelBigManager = levelBig.GetComponent<LevelBigManager>();
		GameHelper.InitButtonClickListener (buttonBack, BUTTON_BACK, this);
		GameHelper.InitButtonClickListener (buttonShop, BUTTON_MENU_SHOP, this);
		GameHelper.InitButtonClickListener (dialogWarning.transform.Find ("panel/BtOK").gameObject, BUTTON_DIALOG_BEGIN, this);
		GameHelper.InitButtonClickListener (dialogWarning.transform.Find ("panel/BtClose").gameObject, BUTTON_DIALOG_CANCEL, this);
		if(buttonFreeVideo != null) {
			GameHelper.InitButtonClickListener (buttonFreeVideo, BUTTON_FREE_VIDEO, this);
			buttonFreeVideo.disabledColor = Color.white;
			buttonFreeVideo.defaultColor = Color.white;
			SetFreeVideoButtonState (false, true);
		}

	}

	public void UpdateShopArrowStatus(int index){
		shopScene.ShowArrow (index);
	}

	/// <summary>
	/// Picks the first panel from GameHelper.menuButtonClickId with clear=true, which drops any
	/// earlier stack. When returning from a level, a region index of 0 or more reopens that
	/// region's grid, and otherwise the region list. Any other id is pushed as is, and ShowPanel
	/// toggles no panel for an id it has no case for. userCoins is set to the real total so the
	/// count does not animate on entry.
	/// </summary>
	void  OnEnable () {
		EnableTopButtons (true, true);
		if (GameHelper.menuButtonClickId == GameHelper.PANEL_LEVEL) {
			if (GameVar.levelBig >= 0) {
				PushPanel(PANEL_SINGLE, true);
			}else{
				PushPanel(PANEL_MENU, true);
			}
		} else if (GameHelper.menuButtonClickId == GameHelper.PANEL_VS_ONLINE) {
			PushPanel(GameHelper.menuButtonClickId, true);
		}else{
			PushPanel(GameHelper.menuButtonClickId, true);
		}
		this.snowEffect.SetActiveRecursively(GameVar.IsSnowOn ());
		userCoins = GameVar.GetUserCoins ();
		coinsTotal.text = "" + GameVar.GetUserCoins ();
	}

	/// <summary>
	/// Forwards the match result to the versus panel while that panel is shown; otherwise it goes
	/// straight into a versus-online game.
	/// </summary>
	public void OnMatchResultReceived(){
		if (panelVSOnlineSelect.gameObject.active) {
			panelVSOnlineSelect.OnMatchResultReceived ();
		}else{
			GameHelper.GotoGameScene(GameMode.VsOnline);
		}
	}

	/// <summary>
	/// back sets only the back button. shop sets the coin, shop and free-video buttons, and the
	/// coin label turns mid-gray while they are disabled.
	/// </summary>
	public void EnableTopButtons(bool back, bool shop){
		LogUtils.w ("enable buttons: " + back + "  " + shop);
		buttonBack.state = back ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
		buttonCoin.state = shop ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
		buttonShop.state = shop ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
		buttonFreeVideo.state = shop ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
		buttonBack.isEnabled = back;
		buttonCoin.isEnabled = shop;
		buttonShop.isEnabled = shop;
		if (shop) {
			this.coinsTotal.color = new Color(1, 1, 1);
		}else{
			this.coinsTotal.color = new Color(0.5f, 0.5f, 0.5f);
		}
		
	}

	/// <summary>
	/// Drops the top entry and shows the one beneath. When the call starts with top at 1, the stack
	/// empties, top is clamped at 0 and the menu scene loads instead.
	/// </summary>
	void PopPanel(){
		top--;
		if (top > 0) {
			ShowPanel (panelIdStack [top - 1]);
		}
		if (top <= 0) {
			top = 0;
			Application.LoadLevel(GameHelper.SCENE_MENU);
			return;
		}


	}


	/// <summary>
	/// Pushing the id that is already on top is ignored, so repeated taps do not stack duplicates.
	/// clear=true restarts the stack with this single entry. When the stack is full, the last slot
	/// is overwritten: with PANEL_STACK_MAX 5 and top 4, top becomes 3, the id goes to index 3 and
	/// top returns to 4, so at most four entries are ever used.
	/// </summary>
	void PushPanel(int panel_id, bool clear){
		Debug.Log ("<<<<<<<<<<<<<<<<<<<level scene panel show: " + panel_id);
		if (this.top > 0 && this.panelIdStack [this.top - 1] == panel_id) {
			return;
		}
		if (clear) {
			this.top = 0;
		} else if (this.top >= PANEL_STACK_MAX - 1) {
			this.top = PANEL_STACK_MAX - 2;
		}
		this.panelIdStack [this.top++] = panel_id;
		ShowPanel (panel_id);
	}

	void ShowPanel(int panel_id)
	{
		// isSinglePanel ends false only for PANEL_SINGLE, the per-region grid, and it drives the
		// scene backdrop and the feature view below.
		bool isSinglePanel = true;
		switch(panel_id){
		case PANEL_MENU:
			panelShopUI.gameObject.SetActiveRecursively(false);
			panelShop.SetActiveRecursively(false);
			panelPurchase.gameObject.SetActiveRecursively(false);
			this.panelVSOnlineSelect.gameObject.SetActiveRecursively(false);
			levelSmall.gameObject.SetActiveRecursively(false);
			levelBig.gameObject.SetActiveRecursively(true);
			break;
		case PANEL_SINGLE:
		{
			panelShopUI.gameObject.SetActiveRecursively(false);
			panelShop.SetActiveRecursively(false);
			panelPurchase.gameObject.SetActiveRecursively(false);
			this.panelVSOnlineSelect.gameObject.SetActiveRecursively(false);
			levelBig.gameObject.SetActiveRecursively(false);
			isSinglePanel = false;
			levelSmall.gameObject.SetActiveRecursively(true);
		}
			break;
		case PANEL_VSONLINE:
			levelBig.gameObject.SetActiveRecursively(false);
			levelSmall.gameObject.SetActiveRecursively(false);
			panelShopUI.gameObject.SetActiveRecursively(false);
			panelShop.SetActiveRecursively(false);
			panelPurchase.gameObject.SetActiveRecursively(false);
			panelVSOnlineSelect.Show(0);
			break;
		case PANEL_SHOP:
			levelBig.gameObject.SetActiveRecursively(false);
			levelSmall.gameObject.SetActiveRecursively(false);
			this.panelVSOnlineSelect.gameObject.SetActiveRecursively(false);
			panelPurchase.gameObject.SetActiveRecursively(false);
			panelShop.SetActiveRecursively(true);
			panelShopUI.gameObject.SetActiveRecursively(true);
			break;
		case PANEL_PURCHASE:
			levelBig.gameObject.SetActiveRecursively(false);
			levelSmall.gameObject.SetActiveRecursively(false);
			panelShopUI.gameObject.SetActiveRecursively(false);
			panelShop.SetActiveRecursively(false);
			panelPurchase.gameObject.SetActiveRecursively(true);
			break;
		// The warning is shown over whatever else is active; only the two level lists are hidden.
		// The unlock text indexes Var.unlockCoins by GameVar.levelBig, so the region must be
		// chosen before this warning is pushed, as SelectLevelBig does. warnType 96 is the value
		// that the coin-shortage paths in OnButtonClick and ShowPurchasePanel set.
		case PANEL_WARNING:
		{
			levelBig.gameObject.SetActiveRecursively(false);
			levelSmall.gameObject.SetActiveRecursively(false);
			this.dialogWarning.SetActiveRecursively(true);
			if(this.warnType == Var.WARN_UNLOCK_LEVEL){
				this.dialogWarningContent.text = "Do you want to speed " + Var.unlockCoins[GameVar.levelBig] + "* to unlock this scene right now?";
			}else if(this.warnType == Var.WARN_DISTANCE_PROBLEM){
				this.dialogWarningContent.text = "Your bow's range is too low for this stage, do you want to purchase a better one?";
			}else if(this.warnType == 96){
				this.dialogWarningContent.text = "Coins Shortage";
			}else if(this.warnType == Var.WARN_CHRISTMAS_LEVEL){
				this.dialogWarningContent.text = "We have added the [ff0000]Christmas Eve[-] Level, Would you want to have a try?";
			}
		}
			break;
		}

		// The grid shows the chosen region's scene through SceneManager.
		if (!isSinglePanel) {
			SceneManager.Instance().SetScene(GameVar.levelBig);
		}

		// featureViewShowing mirrors the platform feature view, so Show and Hide are called only
		// on a change: the view is shown for every panel except the grid and hidden for the grid.
		if (isSinglePanel && !featureViewShowing) {
			featureViewShowing = true;
			Platform.ShowFeatureView ();
		} else if (!isSinglePanel && featureViewShowing) {
			featureViewShowing = false;
			Platform.HideFeatureView ();
		}
	}


	// Update is called once per frame
	void Update () {
		// Escape acts as back only while the back button is enabled.
		if (Input.GetKeyUp (KeyCode.Escape) && buttonBack.isEnabled) {
			OnButtonBackClick ();
		}
		// The displayed count steps toward GameVar's total, faster for bigger gaps. A gap of 25000
		// closes by 4999 a frame until it is 10000 or less, then by 499, then by 99, then by 1, so
		// the count ends exactly on the total.
		if (userCoins != GameVar.GetUserCoins ()) {
			int deltaCoins = userCoins - GameVar.GetUserCoins();
			if(Mathf.Abs(deltaCoins) > 10000){
				userCoins += deltaCoins < 0 ? 4999 : -4999;
			}else if(Mathf.Abs(deltaCoins) > 1000){
				userCoins += deltaCoins < 0 ? 499 : -499;
			}else if(Mathf.Abs(deltaCoins) > 100){
				userCoins += deltaCoins < 0 ? 99 : -99;
			}else{
				userCoins += deltaCoins < 0 ? 1 : -1;
			}
			coinsTotal.text = "" + userCoins;
		}
		// This runs every frame, but SetFreeVideoButtonState acts only when the state changes, so
		// the pulse tween is not restarted each frame.
		if(Platform.IsUnityAdsReady()){
			SetFreeVideoButtonState(true, false);
		}else{
			SetFreeVideoButtonState(false, false);
		}

		// The free-video button is hidden while the versus panel is matching.
		if (this.panelVSOnlineSelect.gameObject.active && this.panelVSOnlineSelect.isMatching()) {
			buttonFreeVideo.gameObject.SetActiveRecursively (false);
		}else{
			this.buttonFreeVideo.gameObject.SetActiveRecursively(true);
		}
	}

	/// <summary>
	/// force reapplies the look even when isEnabled already equals touchable. Enabling resets the
	/// scale to 1 before starting an endless yoyo toward 0.9 every 0.5 s, so a pulse that was
	/// stopped partway does not shrink the base size. Disabling kills the transform's tweens
	/// without completing them.
	/// </summary>
	public void SetFreeVideoButtonState(bool touchable, bool force){
		if (buttonFreeVideo == null) {
			return;
		}
		if (force || touchable != buttonFreeVideo.isEnabled) {
			if(touchable){
				buttonFreeVideo.isEnabled = true;
				buttonFreeVideo.disabledSprite = "freevideo00";
				buttonFreeVideo.pressedSprite = "freevideo00";
				buttonFreeVideo.normalSprite = "freevideo00";
				buttonFreeVideo.hoverSprite = "freevideo00";
				buttonFreeVideo.transform.localScale = Vector3.one;
				buttonFreeVideo.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.5f).SetLoops(-1, LoopType.Yoyo);
			}else{
				buttonFreeVideo.isEnabled = false;
				buttonFreeVideo.disabledSprite = "freevideo01";
				buttonFreeVideo.pressedSprite = "freevideo01";
				buttonFreeVideo.normalSprite = "freevideo01";
				buttonFreeVideo.hoverSprite = "freevideo01";
				DOTween.Kill(buttonFreeVideo.transform, false);
			}
		}
	}

	public void SelectVsOnlineStage(int stageId){
	}

	/// <summary>
	/// level is 1-based from the region list and is stored 0-based. A locked region opens the
	/// unlock warning instead of the grid, with levelBig already set for the price text.
	/// </summary>
	public void SelectLevelBig(int level, LevelBigData data){
		SingletonDontDestroy<SoundManager>.Instance.PlaySound (SoundIds.SOUND_BUTTON);
		GameVar.levelBig = level - 1;
		if (data.locked) {
			this.warnType = Var.WARN_UNLOCK_LEVEL;
			PushPanel(PANEL_WARNING, false);
			return;
		}
		PushPanel(PANEL_SINGLE, false);
	}

	/// <summary>
	/// level is the 0-based grid index. The analytics id is flattened as EVENT_LEVEL_CLICK + region
	/// * MAX_LEVEL_SMALL_COUNT + level, which stays unique per level as long as level is below
	/// MAX_LEVEL_SMALL_COUNT.
	/// </summary>
	public void SelectLevelSmall(int level){
		SingletonDontDestroy<SoundManager>.Instance.PlaySound (SoundIds.SOUND_BUTTON);
		GameVar.levelSmall = level;

		Platform.FlurryLogEvent (Var.EVENT_LEVEL_CLICK + GameVar.levelBig * Var.MAX_LEVEL_SMALL_COUNT + GameVar.levelSmall);
		DataLevel dataLevel = LevelLoader.getLevel (GameVar.levelBig, GameVar.levelSmall);
		// mapType 1 plays as a reward level, 2 as a gift level, and any other value as a normal
		// single level.
		if (dataLevel.mapType == 1) {
			GameVar.gameMode = GameMode.Reward;
		}else if(dataLevel.mapType == 2){
			GameVar.gameMode = GameMode.Gift;
		} else {
			GameVar.gameMode = GameMode.Single;
		}

		Platform.HideFeatureView ();
		GameHelper.isTutorialFromHelpButton = false;
		// The tutorial is marked as shown when any level other than the first of the first region
		// is picked; picking that level leaves the flag as it was.
		if (!(GameVar.levelBig == 0 && GameVar.levelSmall == 0)) {
			GameHelper.isTutorialShowed = true;
		}
		GameHelper.menuButtonClickId = GameHelper.PANEL_LEVEL;
		// The game scene is stored in NEXTSCENE, and the loading scene is loaded in its place.
		GameHelper.NEXTSCENE = GameHelper.SCENE_GAME;
		Application.LoadLevel(GameHelper.SCENE_LOADING);
	}


	/// <summary>
	/// Button ids are bound through GameHelper.InitButtonClickListener and received in
	/// OnButtonClick.
	/// </summary>
	const int BUTTON_BACK=-100;
	const int BUTTON_MENU_SHOP = 2;
	const int BUTTON_DIALOG_BEGIN = 4;
	const int BUTTON_DIALOG_CANCEL = 5;
	const int BUTTON_FREE_VIDEO = 101;
	const int BUTTON_GOTO_PURCHASE = 1;
	
	/// <summary>
	/// Panel ids are kept on panelIdStack and switched in ShowPanel. PANEL_STACK_MAX is the stack
	/// array's size.
	/// </summary>
	const int PANEL_MENU           =0;
	const int PANEL_SHOP           =2;
	const int PANEL_PURCHASE       =3;
	const int PANEL_WARNING        =5;
	const int PANEL_SINGLE        = 6;
	const int PANEL_VSONLINE		= 7;
	const int PANEL_STACK_MAX = 5;


	
	public void OnButtonClick(int buttonId){
		Debug.Log(buttonId);
		switch(buttonId){
		// The OK button may have been rebound to BUTTON_BACK for the coin-shortage warning, so it
		// is bound back to BUTTON_DIALOG_BEGIN before going back.
		case BUTTON_BACK:
			GameHelper.InitButtonClickListener(dialogWarning.transform.Find ("panel/BtOK").gameObject, 
			                                   BUTTON_DIALOG_BEGIN, this);
			OnButtonBackClick();	
			break;
		case BUTTON_FREE_VIDEO:
			Platform.UnityAdsType = 0;
			Platform.ShowUnityAds();
			break;
		case BUTTON_GOTO_PURCHASE:
			this.ShowPurchasePanel(true);
			break;
		case BUTTON_MENU_SHOP:
			PushPanel(PANEL_SHOP, false);
			break;
		case BUTTON_DIALOG_BEGIN:
			// For the Christmas notice, OK records it as seen, scrolls the region list to its end
			// and closes the dialog.
			if (warnType == Var.WARN_CHRISTMAS_LEVEL) {
				GameVar.SetIsNoticeChristmasShow ();
				this.dialogWarning.SetActiveRecursively (false);
				GameVar.levelBig = -1;
				this.levelBigManager.scroll_to_end = true;
				PopPanel ();
			}else if(warnType == Var.WARN_DISTANCE_PROBLEM){
				PopPanel();	
				GameHelper.DismissDialog(this.dialogWarning);
				this.OnButtonClick(BUTTON_MENU_SHOP);
			}else if (warnType == 4 && GameVar.GetUserCoins () >= Var.unlockCoins [GameVar.levelBig]) {
				GameVar.SaveCoins (-Var.unlockCoins [GameVar.levelBig]);
				GameVar.SetLevelBigLockStatus (GameVar.levelBig);
				this.dialogWarning.SetActiveRecursively (false);
				this.levelBigManager.ReInit ();
				GameVar.levelBig = -1;
				PopPanel ();
			} else {
				this.dialogWarning.SetActiveRecursively (false);
				GameVar.levelBig = -1;
				if (top > 1) {
					top --;
				}
				GameHelper.InitButtonClickListener(dialogWarning.transform.Find ("panel/BtOK").gameObject, 
				        BUTTON_BACK, this);
				warnType = 96;
				PushPanel(PANEL_WARNING, false);
			}
			break;
		case BUTTON_DIALOG_CANCEL:
			// Cancel on the Christmas notice also counts as seeing it and scrolls the region list
			// to its end.
			if (warnType == Var.WARN_CHRISTMAS_LEVEL) {
				GameVar.SetIsNoticeChristmasShow();
				this.levelBigManager.scroll_to_end = true;
			}
			this.dialogWarning.SetActiveRecursively (false);
			// Only the warnings raised from the region list drop the chosen region.
			if (warnType == Var.WARN_UNLOCK_LEVEL || warnType == Var.WARN_CHRISTMAS_LEVEL) {
				GameVar.levelBig = -1;
			}
			PopPanel ();
			break;
		}

	}

	/// <summary>
	/// Checks run from the topmost layer down: purchase panel, warning dialog, versus panel, shop,
	/// then the lists. The warning branch does the same as BUTTON_DIALOG_CANCEL.
	/// </summary>
	public void OnButtonBackClick(){

		if (panelPurchase.gameObject.active) {
			ShowPurchasePanel(false);
			return;
		}
		if (dialogWarning.active) {
			if (warnType == Var.WARN_CHRISTMAS_LEVEL) {
				GameVar.SetIsNoticeChristmasShow();
				this.levelBigManager.scroll_to_end = true;
			}
			this.dialogWarning.SetActiveRecursively (false);
			if (warnType == Var.WARN_UNLOCK_LEVEL || warnType == Var.WARN_CHRISTMAS_LEVEL) {
				GameVar.levelBig = -1;
			}
			PopPanel ();
			return;
		}

		// The versus panel receives this scene's BUTTON_BACK id and handles back itself.
		if (panelVSOnlineSelect.gameObject.active) {
			panelVSOnlineSelect.OnButtonClick(BUTTON_BACK);
		}else if (panelShop.active) {
			ShopScene shop = panelShopUI.GetComponent<ShopScene>();
			if(shop != null){
				// ShopScene.OnButtonBackClick returns false when the shop did not handle back
				// itself, and then this scene handles it.
				if(!shop.OnButtonBackClick()){
					// A shop opened from outside this scene (shopFrom SCENE_GAME) with nothing under it
					// returns to the mode's own panel instead of leaving the scene.
					if (top > 1 || GameHelper.shopFrom != GameHelper.SCENE_GAME) {
						PopPanel ();
					} else if (GameVar.gameMode == GameMode.VsOnline) {
						PushPanel(PANEL_VSONLINE, true);
					} else {
						PushPanel(PANEL_SINGLE, true);
					}
				}
			}
		} else if (this.panelVSOnlineSelect.gameObject.active) {
			Application.LoadLevel(GameHelper.SCENE_MENU);
		} else if (this.levelBig.gameObject.active) {
			Application.LoadLevel(GameHelper.SCENE_MENU);
		}else{
			PushPanel(PANEL_MENU, true);
		}
	}

	/// <summary>
	/// Ignored while any warning is visible, so an open dialog's warnType and text are not
	/// replaced.
	/// </summary>
	public void WarnChristmasLevel(){
		if (dialogWarning.active) {
			return;
		}
		warnType = Var.WARN_CHRISTMAS_LEVEL;
		PushPanel(PANEL_WARNING, false);
	}

	public void WarnDistance(){
		warnType = Var.WARN_DISTANCE_PROBLEM;
		PushPanel(PANEL_WARNING, false);
	}

	/// <summary>
	/// warnType must be set before PANEL_WARNING is pushed. userCoins is the displayed count that
	/// Update moves toward the stored total.
	/// </summary>
	bool featureViewShowing = false;
	int warnType = 0;
	int userCoins = 0;

	/// <summary>
	/// Showing hides the lists and the shop and raises the coin-shortage warning with OK rebound to
	/// BUTTON_BACK. Hiding pops one entry. Each direction does nothing when panelPurchase is
	/// already in the requested state.
	/// </summary>
	public void ShowPurchasePanel(bool visible){
		Debug.Log ("show purchase panel! " + visible);
		if(visible && !panelPurchase.gameObject.active){
			levelBig.gameObject.SetActiveRecursively(false);
			levelSmall.gameObject.SetActiveRecursively(false);
			panelShopUI.gameObject.SetActiveRecursively(false);
			panelShop.SetActiveRecursively(false);
			GameHelper.InitButtonClickListener(dialogWarning.transform.Find ("panel/BtOK").gameObject, BUTTON_BACK, this);
			warnType = 96;
			PushPanel(PANEL_WARNING, false);
		}else if(!visible && panelPurchase.gameObject.active){
			PopPanel();
		}
	}

}
