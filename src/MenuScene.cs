/*
 * Controls the main menu as a singleton. Awake initialises global game data, finds the
 * warning-dialog labels, routes every menu button to OnButtonClick and switches off the rate,
 * more-games, VS and sale buttons. Update counts down the sale and gift timers, shows the platform
 * feature view once its timer runs out, and schedules the daily bonus. It also maps Escape or
 * Backspace to closing the topmost panel or to the exit dialog. Dialogs created from Resources
 * report closing through PanelCallBack, which clears the matching field. ShowPanel opens and
 * closes the warning, daily bonus, purchase and on-sale panels.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuScene : Singleton<MenuScene>, OnButtonClickListener
{
	const int BUTTON_PLAY = 0;
	const int BUTTON_VS = 1;

	const int BUTTON_MOREGAMES = 2;

	const int BUTTON_VS_ONLINE = 3;

	const int BUTTON_RATE = 5;
	const int BUTTON_HELP = 6;
	const int BUTTON_MUSIC = 7;
	const int BUTTON_SOUND = 8;
	const int BUTTON_DAILYBONUS = 9;
	const int BUTTON_ONSALE = 10;
	const int BUTTON_SHOP = 11;
	const int BUTTON_DIALOG_CANCEL = 12;
	const int BUTTON_ONSALE_NEW = 13;
	public const int PANEL_DAILY_BONUS = 0;
	public const int PANEL_ONSALE = 1;
	public const int PANEL_PURCHASE = 2;
	public const int DIALOG_WARNING = 3;
	public UIButton buttonRate;
	public GameObject buttonPlay;
	public GameObject buttonVS;
	
	public GameObject buttonMoreGames;
	public GameObject buttonHelp;
	public GameObject buttonMusic;
	public GameObject buttonSound;
	public GameObject buttonDailyBonus;
	public GameObject buttonOnSale;
	public GameObject buttonOnSaleNew;
	public GameObject buttonShop;
	public GameObject moreGameNotifaction;
	public UILabel textOnSaleTime;
	public UILabel textGiftOnSaleTime;
	public GameObject dialogWarning;
	public GameObject snowEffect;
	public UITexture nguiWidthTexture;
	public ArrowTypeChanger arrowTypeChanger;
	UILabel warnText;
	UILabel warnTextTips;
	/// <summary>
	/// Picks the warning text in ShowPanel. ShowDialog and the VS button path set it before the
	/// warning is shown.
	/// </summary>
	int warnType;

	[HideInInspector]
	public DialogExitController panelExit;
	[HideInInspector]
	public PurchaseManager panelPurchase;
	[HideInInspector]
	public DailyBonusManager panelDailyBonus;
	[HideInInspector]
	public DialogPromote dialogPromote;
	public OnSaleManager onSaleManager;
	public bool is_showing_connecting=false;
	/// <summary>
	/// Static, so it survives menu reloads. It is never reset in this class, so once set, Update
	/// schedules the daily bonus no more.
	/// </summary>
	static bool isShowingDailyBonus = false;
	static Dictionary<string,int> cm;
	
	protected override void Awake ()
	{
		Debug.Log("menu awake");
		Platform.ShowMoreGames ();
		
		base.Awake ();
		GlobalDefine.init ();
		GameVar.init ();
		GameHelper.init ();
		LevelLoader.LoadLevels ();
		warnText = dialogWarning.transform.Find ("panel/bar/TextScore").GetComponent<UILabel> ();
		warnTextTips = dialogWarning.transform.Find ("panel/bar/Label").GetComponent<UILabel> ();
		
		
		GameHelper.InitButtonClickListener (buttonPlay, BUTTON_PLAY, this);
		GameHelper.InitButtonClickListener (buttonVS, BUTTON_VS, this);
		GameHelper.InitButtonClickListener (buttonMoreGames, BUTTON_MOREGAMES, this);
		GameHelper.InitButtonClickListener (buttonHelp, BUTTON_HELP, this);
		GameHelper.InitButtonClickListener (buttonRate, BUTTON_RATE, this);
		GameHelper.InitButtonClickListener (buttonSound, BUTTON_SOUND, this);
		GameHelper.InitButtonClickListener (buttonMusic, BUTTON_MUSIC, this);
		GameHelper.InitButtonClickListener (buttonDailyBonus, BUTTON_DAILYBONUS, this);
		GameHelper.InitButtonClickListener (buttonOnSale, BUTTON_ONSALE, this);
		GameHelper.InitButtonClickListener (buttonOnSaleNew, BUTTON_ONSALE_NEW, this);
		GameHelper.InitButtonClickListener (buttonShop, BUTTON_SHOP, this);
		// The close and OK buttons of the warning share the cancel id, so either one only
		// dismisses it.
		GameHelper.InitButtonClickListener (dialogWarning.transform.Find ("panel/BtClose"), BUTTON_DIALOG_CANCEL, this);
		GameHelper.InitButtonClickListener (dialogWarning.transform.Find ("panel/BtOK"), BUTTON_DIALOG_CANCEL, this);
		
		
		SetMusicButtonStatus (GameVar.GetSoundOn ());
		SetSoundButtonStatus (GameVar.GetMusicOn ());
		
		
		// On a first launch, this count holds the daily bonus back until the menu is entered a
		// second time.
		GameHelper.EnterMainSceneCount++;
		
		GameHelper.getInstance().SetMenuScene(this);
		
		
		// Low SDK levels and phones not classed as good lose the snow effect, and the saved snow
		// setting is switched off.
		if (Platform.GetSDKLevel () <= Var.DISABLE_ANDROID_SDK_LEVEL || !GlobalDefine.IsGoodPhone()) {
			GameVar.SetIsSnowOn(false);
			buttonRate.gameObject.SetActiveRecursively(false);
			snowEffect.SetActiveRecursively(false);
		}else {
			buttonRate.gameObject.SetActiveRecursively(true);
		}
		
		buttonRate.gameObject.SetActiveRecursively(false);
		//VS模式取消
		buttonMoreGames.SetActiveRecursively (false);
		buttonVS.SetActiveRecursively(false);
		buttonOnSaleNew.SetActiveRecursively (false);
		buttonOnSale.SetActiveRecursively (false);
		
		
	}
	
	
	void SetMusicButtonStatus (bool musicOn)
	{
		if (musicOn) {
			buttonMusic.GetComponent<UISprite>().spriteName="btmusic";
			buttonMusic.GetComponent<UIButton>().normalSprite="btmusic";
		} else {
			buttonMusic.GetComponent<UISprite>().spriteName="btmusicx";
			buttonMusic.GetComponent<UIButton>().normalSprite="btmusicx";
		}
	}
	
	void SetSoundButtonStatus (bool soundOn)
	{
		if (soundOn) {			
			buttonSound.GetComponent<UISprite>().spriteName="btsound";
			buttonSound.GetComponent<UIButton>().normalSprite="btsound";
		} else {
			buttonSound.GetComponent<UISprite>().spriteName="btsoundx";
			buttonSound.GetComponent<UIButton>().normalSprite="btsoundx";
		}
	}
	
	void OnEnable ()
	{
		GameObject characterObject = arrowTypeChanger.ChangeArrow (GameVar.GetCharacterIndex (), true);
		LoopAnimation characterAnimation = characterObject.GetComponent<LoopAnimation> ();
		characterAnimation.SetAnimationNames ("shejianposs", "huxi");
		MusicManager.GetInstance ().SetMusicOn (GameVar.GetMusicOn ());
		
		// The sale button goes away when the offer was bought, has expired, or the sale bow is
		// already owned.
		if (GameVar.GetOnSaleBuyCount () >= 1 || GameVar.GetTimeOnSaleLeft () < 0 || GameVar.GetBowsBuyStatus (GameVar.GetOnSaleBowIndex ())) { 
			ShowButtonOnSale (false);
		}
		// Otherwise, while the sale button is hidden, the gift button is re-anchored to absolute
		// offsets 280 to 378.
		if (buttonOnSaleNew.active && GameVar.GetGiftToShow () == 0) {
			ShowButtonGift (false);
		} else if (!buttonOnSale.active) {
			UISprite sprite = buttonOnSaleNew.GetComponent<UISprite> ();
			sprite.bottomAnchor.absolute = 280;
			sprite.topAnchor.absolute = 378;
		}
		
		if (Platform.IsNetworkAccess ()) {
			// The more-games badge shows only with network access, after the first open, and until
			// the notification is recorded as seen.
			moreGameNotifaction.SetActiveRecursively (!GameVar.isFirstOpen && !GameVar.IsMoreGameNotification ());
		}
		
		// The rate button also acts as the snow toggle, drawn grey and disabled while snow is off.
		if (!GameVar.IsSnowOn ()) {
			buttonRate.state = UIButtonColor.State.Disabled;
			buttonRate.defaultColor = new Color(0.5f, 0.5f, 0.5f);
			snowEffect.SetActiveRecursively (false);
		} else {
			buttonRate.state = UIButtonColor.State.Normal;
			buttonRate.defaultColor = new Color(1.0f, 1.0f, 1.0f);
			snowEffect.SetActiveRecursively (true);
		}
		
	}
	void Update ()
	{
		// If the warning is up for anything other than no network, and connecting is not flagged,
		// the warning is closed and the online VS path is retried.
		if ( !is_showing_connecting && dialogWarning.active) {
			if (warnType != Var.WARN_NO_NETWORK_ACCESS) {
				ShowPanel (DIALOG_WARNING, false);
				OnButtonClick (BUTTON_VS_ONLINE);
			}
			
		}
		
		//倒计时
		if (buttonOnSale.active) {
			long timeLeft = GameVar.GetTimeOnSaleLeft ();
			if (timeLeft < 0) {
				ShowButtonOnSale (false);
			} else {
				textOnSaleTime.text = Utils.FormatTimeLong (timeLeft);
			}
		}
		//礼包倒计时
		if (buttonOnSaleNew.active) {
			long timeLeft = GameVar.GetGiftOnSaleTimeLeft ();
			if (timeLeft < 0) {
				ShowButtonGift (false);
			} else {
				
				textGiftOnSaleTime.text = Utils.FormatTimeLong (timeLeft);
			}
		}
		// Runs once, guarded by GameHelper's flag. When the platform countdown reaches zero, the
		// fake loading view is swapped for the feature view and the small full-screen view.
		// OnButtonClick ignores clicks until then.
		if(!GameHelper.isFeatureViewShowed && Platform.GetTimeLeft() <= 0){
			GameHelper.isFeatureViewShowed = true;
			Platform.HideFakeLoading();
			Platform.ShowFeatureView ();
			Platform.ShowFullScreenSmall();
		}
		// On a first open the bonus waits for the second menu entry; otherwise it appears 1 s
		// later. isShowingDailyBonus stops Update from scheduling it again every frame.
		if( !GameHelper.isDailyBonusShow && !isShowingDailyBonus)
		{
			if(GameVar.isFirstOpen)
			{
				if(GameHelper.EnterMainSceneCount>1)
				{			
					isShowingDailyBonus = true;
					Invoke("ShowDailyBonus", 1f);
				}
			} else
			{
				isShowingDailyBonus = true;
				Invoke("ShowDailyBonus", 1f);
			}
		}
		
		// The back key closes the first open item in this order: purchase, promote dialog, on-sale
		// panel, daily bonus, warning. If none is open, it creates the exit dialog, or hides it
		// when it already exists.
		if (Input.GetKeyUp (KeyCode.Escape) || Input.GetKeyUp (KeyCode.Backspace)) {
			if (panelPurchase != null) {
				panelPurchase.OnButtonClick (100);
			}else if( dialogPromote != null){
				dialogPromote.OnButtonClick(10001);
			}else if (onSaleManager.gameObject.active) {
				ShowPanel (PANEL_ONSALE, false);
			} else if (panelDailyBonus != null) {
				ShowPanel (PANEL_DAILY_BONUS, false);
			}	else if (dialogWarning.active) {
				ShowPanel (DIALOG_WARNING, false);
			}	else if (panelExit == null) {
				GameObject dialogObject = Instantiate (Resources.Load ("ui/" + "PanelExitGame")) as GameObject;
				panelExit = dialogObject.GetComponent<DialogExitController> ();
			} else
				panelExit.Hide ();
		}
	}
	public void PanelCallBack (string dialogName, string eventName)
	{
		// Only "hide" events are handled. Clearing the field lets the next request create a new
		// instance and lets menu clicks through again.
		if (eventName.Equals ("hide")) {
			switch (dialogName) {
			case DialogExitController.dialogName:
				panelExit = null;
				break;
			
			case "dialogPurchase":
				panelPurchase = null;
				break;
			}
		}
	}
	
	void ShowDailyBonus ()
	{
		Debug.Log("show daily bonus!!!!");
			ShowPanel (PANEL_DAILY_BONUS, true);
	}
	
	public void ShowButtonOnSale (bool visible)
	{
		buttonOnSale.SetActiveRecursively (visible);
	}
	
	public void ShowButtonGift (bool visible)
	{
		buttonOnSaleNew.SetActiveRecursively (visible);
	}
	
	public void ShowPanel (int panelId, bool visible)
	{
		switch (panelId) {
		case DIALOG_WARNING:
			if (visible) {
				// Any other warnType leaves the previous label texts in place.
				if (warnType == Var.WARN_CONNECTING_SERVER) {
					warnText.text = "connecting to the server, please wait...";
					warnTextTips.text = string.Empty;
				} else if(warnType==Var.WARN_NO_NETWORK_ACCESS){
					warnText.text="No network access, please check it.";
					warnTextTips.text=string.Empty;
				}
				dialogWarning.SetActiveRecursively (true);
			} else {
				GameHelper.DismissDialog (dialogWarning);
			}
			break;
		case PANEL_DAILY_BONUS:
			if (visible) {
				// While GameHelper.isDailyBonusShow is false, the panel opens only if the bonus
				// count is not negative, and an open exit dialog is hidden. After that, requests
				// open the panel whatever the count.
				if(!GameHelper.isDailyBonusShow)
				{					
					GameHelper.isDailyBonusShow = true;
					int count = GameVar.GetBonusCount ();
					if(count>=0)
					{
						if (panelDailyBonus == null) {
							GameObject dialogObject = Instantiate (Resources.Load ("ui/PanelDailyBonus")) as GameObject;
						
							panelDailyBonus = dialogObject.GetComponent<DailyBonusManager> ();
						}
						if(panelExit!=null)
						{
							panelExit.Hide();
						}
					}
				}else
				{
					GameHelper.isDailyBonusShow = true;
					if (panelDailyBonus == null) {
						GameObject dialogObject = Instantiate (Resources.Load ("ui/PanelDailyBonus")) as GameObject;
						
						panelDailyBonus = dialogObject.GetComponent<DailyBonusManager> ();
				}
				}
			} else {
				// Closing goes through the panel's own click handler with id 100 before the
				// reference is dropped.
				if (panelDailyBonus != null) {
					panelDailyBonus.OnButtonClick (100);
					panelDailyBonus = null;
				}
			}
			break;
		case PANEL_PURCHASE:
			if (visible) {
				if (panelPurchase == null) {
					GameObject dialogObject = Instantiate (Resources.Load ("ui/PanelPurchase")) as GameObject;
					
					panelPurchase = dialogObject.GetComponent<PurchaseManager> ();
				}
			} else {
				if (panelPurchase != null) {
					GameHelper.DismissDialog (panelPurchase.gameObject, true);
					panelPurchase = null;
				}
			}
			break;
			
		case PANEL_ONSALE:
			
			onSaleManager.Show (visible);
			break;
		}
	}
	
	public void ShowDialog (int dialog_id)
	{
		// Only id 1 is handled, and it shows the connecting-to-server warning.
		if (dialog_id == 1) {
			warnType = Var.WARN_CONNECTING_SERVER;
			ShowPanel (DIALOG_WARNING, true);
		} 
	}
	public void OnButtonClick (int buttonId)
	{
		Debug.Log("menu scene  on button click "+GameHelper.isFeatureViewShowed);
		// Clicks are ignored until the feature view has appeared, and while the daily bonus or
		// exit dialog is open.
		if(!GameHelper.isFeatureViewShowed){
			return;
		}
		if (panelDailyBonus != null || panelExit != null) {
			return;
		}
		// The UI width is recorded from the reference texture on the first accepted click.
		if (!GameHelper.isNGUIWidthGet) {
			GameHelper.setNguiWidth (nguiWidthTexture.width, nguiWidthTexture.height);
		}
		switch (buttonId) {
		case BUTTON_PLAY:
			GameHelper.menuButtonClickId=GameHelper.PANEL_LEVEL;
			GameVar.levelBig=-1;
			GameVar.levelSmall=-1;
			Application.LoadLevel(GameHelper.SCENE_LEVEL);
			break;
		
		case BUTTON_DIALOG_CANCEL:
			ShowPanel (DIALOG_WARNING, false);
			break;

		// With no connection or no user id, this either warns of no network or starts a
		// connection. Otherwise it opens the level scene on the online VS panel.
		case BUTTON_VS:
		case BUTTON_VS_ONLINE:
			
			string userId=ItemManager.Instance().GetUniqueId();
			if(!NetConnect.Instance().GetStatus() || Utils.isNull(userId)){
				if (!Platform.IsNetworkAccess ()) {
					warnType=Var.WARN_NO_NETWORK_ACCESS;
					ShowPanel (DIALOG_WARNING, true);
				} else {
					NetManager.Instance().Connect(true);
				}
			}else{
				GameHelper.menuButtonClickId=GameHelper.PANEL_VS_ONLINE;
				Application.LoadLevel(GameHelper.SCENE_LEVEL);
			}
			break;
		
		case BUTTON_MOREGAMES:
			GameVar.SetMoreGameNotification ();
			moreGameNotifaction.SetActiveRecursively (false);
			
			Platform.FlurryLogEvent (Var.EVENT_BUTTON_MOREGAME);
			Platform.ShowMoreGames ();
			break;
		
		// This case reads and writes the GameVar music flag and also updates MusicManager, while
		// BUTTON_MUSIC below works on the sound flag. This matches the pairing in Awake.
		case BUTTON_SOUND:
			bool soundOn = !GameVar.GetMusicOn ();
			GameVar.SetMusicOn (soundOn);
			SetSoundButtonStatus (soundOn);
			MusicManager.GetInstance ().SetMusicOn (soundOn);
			break;
			
		case BUTTON_MUSIC:
			
			bool musicOn = !GameVar.GetSoundOn ();
			GameVar.SetSoundOn (musicOn);
			SetMusicButtonStatus (musicOn);
			break;
			
		case BUTTON_DAILYBONUS:
			ShowPanel (PANEL_DAILY_BONUS, true);
			break;
		case BUTTON_ONSALE:
			ShowPanel (PANEL_ONSALE, true);
			break;
			
		case BUTTON_ONSALE_NEW:
			// A promote dialog is created only if none is held, and Escape targets it while the
			// field is set.
			if (dialogPromote == null) {
				GameObject dialogObject = Instantiate (Resources.Load ("ui/DialogPromote")) as GameObject;
				
				dialogPromote = dialogObject.GetComponent<DialogPromote> ();
			}
			
			
			break;
		case BUTTON_RATE:
			// The rate button toggles the saved snow setting and dims itself to half grey when
			// snow is off.
			GameVar.SetIsSnowButtonClicked();
			GameVar.SetIsSnowOn (!GameVar.IsSnowOn ());
			snowEffect.SetActiveRecursively (GameVar.IsSnowOn ());
			if (GameVar.IsSnowOn ()) {
				buttonRate.defaultColor = new Color(1.0f, 1.0f, 1.0f);
			}else {	
				buttonRate.defaultColor = new Color(0.5f, 0.5f, 0.5f);
			}
			
			break;
		
		case BUTTON_SHOP:
			// Shop and help go through the loading scene, which reads NEXTSCENE. Play and VS load
			// the level scene directly.
			GameHelper.shopFrom=GameHelper.SCENE_MENU;
			GameHelper.menuButtonClickId=GameHelper.PANEL_SHOP;
			GameHelper.shopButtonId=0;
			GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
			Application.LoadLevel(GameHelper.SCENE_LOADING);
			break;
			
		case BUTTON_HELP:
			Platform.FlurryLogEvent (Var.EVENT_BUTTON_HELP);
			Platform.HideFeatureView ();
			// Help starts the tutorial in single mode at level indices 0 and 0.
			GameVar.gameMode = GameMode.Single;
			GameVar.levelBig = 0;
			GameVar.levelSmall = 0;
			GameHelper.isTutorialShowed=false;
			GameHelper.isTutorialFromHelpButton=true;
			GameHelper.NEXTSCENE = GameHelper.SCENE_GAME;
			Application.LoadLevel(GameHelper.SCENE_LOADING);
			break;
		}
	}
}
