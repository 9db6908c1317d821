/*
 * Drives a shop screen with five tabs (bows, arrows, parts, characters, magnifiers), each pairing
 * a preview changer with an EquipManager details container. Every button reports to OnButtonClick
 * with an integer id: header ids 0–4 switch tabs through PanelShow, arrow-pair ids step the
 * current tab's index, and buy, equip and upgrade ids act on that index through GameVar. Each
 * Show* method stores its index, refreshes the preview, shows exactly one of the shared buy or
 * equip buttons with the right look, then refreshes the info text. OnEnable restores any tab and
 * indices GameHelper handed over, and Update polls ad readiness for the free-video button.
 */
using UnityEngine;
using DG.Tweening;

public class ShopScene : MonoBehaviour, OnButtonClickListener
{
	#region Button_Ids
	/// <summary>
	/// Header tabs use ids 0–4 and the left/right arrows 7–16, so these fixed ids sit outside both
	/// ranges.
	/// </summary>
	const int BUTTON_BUY = 5;
	const int BUTTON_EQUIP = 6;
	const int BUTTON_FREEVIDEO = 101;
	const int BUTTON_UPGRADE_OK = 20, BUTTON_UPGRADE_CANCEL = 21;
	const int BUTTON_INFO = 22;
	#endregion
	
	#region UI_Widgets
	/// <summary>
	/// The array index is both the click id and the shopStatus value for that tab; null slots are
	/// skipped wherever the array is walked.
	/// </summary>
	public GameObject[] buttonHeaders;
	public GameObject buttonEquip;
	public GameObject buttonBuy;
	public GameObject buttonInfo;
	public UIButton buttonFreeVideo;
	/// <summary>
	/// Element i gets id BUTTON_BUY + 2 + i, so elements 0–1 step the bow, 2–3 the arrow, 4–5 the
	/// part, 6–7 the character and 8–9 the magnifier.
	/// </summary>
	public GameObject[] buttonLeftAndRights;
	public UILabel textBuyCoins;
	
	public UILabel textUpgradeCoin;
	public UIWidget panelUpgrade;
	public GameObject buttonUpgradeOK, buttonUpgradeCancel;
	
	public GameObject particleGameObject;
	public UILabel arrowPackageLevelText;
	
	public UILabel textInfo;
	
	public LevelScene levelScene;
	#endregion
	
	#region local_vars
	/// <summary>
	/// The item shown on each tab; kept across tab switches, so returning to a tab shows the same
	/// item again.
	/// </summary>
	private int indexParts;
	private int indexMagnify;
	/// <summary>
	/// Selected tab, 0–4 once a header is clicked; -1 means none yet, and OnEnable then opens tab
	/// 0.
	/// </summary>
	private int shopStatus = -1;
	private int indexArrow = 1;
	private int indexBow = 1;
	private int indexCharacter = 1;
	#endregion
	
	#region Other_Scene_Objects
	public ArrowTypeChanger shopArrowChanger, shopBowChanger, shopCharacterChanger;
	public ShopPartShowManager shopPartChanger;
	public ArrowTypeChanger shopMagnifyChanger;
	
	public UIWidget uiArrowContainer, uiBowContrainer, uiPartContainer, uiCharacterContainer, uiMagnifyContainer;
	/// <summary>
	/// Fetched in Awake from the matching containers; the Show* methods call SetIndex on them.
	/// </summary>
	private EquipManager shopArrowManager, shopBowManager, shopPartManager, shopCharacterManager, shopMagnifyManager;
	
	#endregion
	
	#region Methods
	/// <summary>
	/// Unity runs Awake before OnEnable, so the managers and listeners exist before OnEnable's
	/// first OnButtonClick reaches the Show* methods.
	/// </summary>
	void Awake()
	{
		shopArrowManager = uiArrowContainer.GetComponent<EquipManager>();
		shopBowManager = uiBowContrainer.GetComponent<EquipManager>();
		shopPartManager = uiPartContainer.GetComponent<EquipManager>();
		shopCharacterManager = uiCharacterContainer.GetComponent<EquipManager>();
		shopMagnifyManager = uiMagnifyContainer.GetComponent<EquipManager>();
		shopArrowManager.SetTextNames(Var.arrowNames);
		shopArrowManager.SetProgressSpriteAmount(Var.arrowStabilityProgress);
		
		shopBowManager.SetTextNames(Var.bowNames);
		shopBowManager.SetProgressSpriteAmount(Var.bowDistanceProgress,Var.bowStabilityProgress);
		
		shopPartManager.SetTextNames(Var.partNames);
		shopCharacterManager.SetTextNames(Var.characterNames);
		shopMagnifyManager.SetTextNames(Var.magnifyNames);
		
		// Listeners attach to each header's Label child, with the loop index as the id.
		for (int i = 0; i < buttonHeaders.Length; i++) {
			if (buttonHeaders[i]==null)
				continue;
			GameHelper.InitButtonClickListener(buttonHeaders[i].transform.FindChild("Label"),i,this);
		}
		GameHelper.InitButtonClickListener(buttonEquip, BUTTON_EQUIP, this);
		GameHelper.InitButtonClickListener(buttonBuy, BUTTON_BUY, this);
		
		for (int i = 0; i < buttonLeftAndRights.Length; i++) {
			GameHelper.InitButtonClickListener(buttonLeftAndRights[i],BUTTON_BUY+2 + i,this);
		}
		
		GameHelper.InitButtonClickListener(buttonUpgradeOK, BUTTON_UPGRADE_OK, this);
		GameHelper.InitButtonClickListener(buttonUpgradeCancel, BUTTON_UPGRADE_CANCEL, this);
		GameHelper.InitButtonClickListener(buttonInfo, BUTTON_INFO, this);
		GameHelper.InitButtonClickListener(buttonFreeVideo, BUTTON_FREEVIDEO, this);
		
		// Both colors are white so the disabled state adds no tint; SetFreeVideoButtonState shows
		// the state by sprite instead. The forced call gives it the disabled look before any state
		// is known.
		if (buttonFreeVideo != null) {
			buttonFreeVideo.defaultColor = Color.white;
			buttonFreeVideo.disabledColor = Color.white;
			SetFreeVideoButtonState(false, true);
		}
	}
	
	/// <summary>
	/// Polls ad readiness every frame while the free-video button is shown; because
	/// SetFreeVideoButtonState ignores calls that would not change the state, the pulse tween is
	/// not restarted each frame.
	/// </summary>
	void Update()
	{
		if (buttonFreeVideo != null && buttonFreeVideo.gameObject.active) {
            bool videoAdReady = Platform.IsUnityAdsReady();
            if ( videoAdReady ) {
				SetFreeVideoButtonState (true, false);
			} else {
				SetFreeVideoButtonState (false, false);
			}
		}
	}
	
	/// <summary>
	/// Switches the free-video button between an enabled, pulsing look and a disabled, still one.
	/// </summary>
	public void SetFreeVideoButtonState(bool touchable, bool force)
	{
		if (buttonFreeVideo == null) {
			return;
		}
		// Acts only when the requested state differs from the current one: touchable while
		// Disabled, or not touchable while not Disabled. force skips this check.
		if (force || (touchable == (buttonFreeVideo.state == UIButtonColor.State.Disabled))) {
			if (touchable) {
                buttonFreeVideo.isEnabled = true;
                buttonFreeVideo.disabledSprite = "freevideo10";
                buttonFreeVideo.pressedSprite = "freevideo10";
                buttonFreeVideo.normalSprite = "freevideo10";
                buttonFreeVideo.hoverSprite = "freevideo10";
                // Loops forever (-1 loops) between full size and 0.9 scale; DOKill in the other
                // branch stops it.
                buttonFreeVideo.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.5f).SetLoops(-1, LoopType.Yoyo);
			} else {
                buttonFreeVideo.isEnabled = false;
                buttonFreeVideo.disabledSprite = "freevideo11";
                buttonFreeVideo.pressedSprite = "freevideo11";
                buttonFreeVideo.normalSprite = "freevideo11";
                buttonFreeVideo.hoverSprite = "freevideo11";
                buttonFreeVideo.transform.DOKill();
			}
		}
	}
	
	/// <summary>
	/// Hides the upgrade dialog and the free-video button, then takes any tab and bow/arrow indices
	/// GameHelper set for this visit, resetting each to -1 so it applies only once.
	/// </summary>
	void OnEnable()
	{
		Debug.Log("ShopScene OnEnable!");
		panelUpgrade.gameObject.SetActiveRecursively(false);
		buttonFreeVideo.gameObject.SetActiveRecursively(false);
		if (GameHelper.shopButtonId != -1) {
			shopStatus = GameHelper.shopButtonId;
			GameHelper.shopButtonId = -1;
		}
		if (GameHelper.shopArrowIndex != -1) {
			indexArrow = GameHelper.shopArrowIndex;
			GameHelper.shopArrowIndex = -1;
		}
		if (GameHelper.shopBowIndex != -1) {
			indexBow = GameHelper.shopBowIndex;
			GameHelper.shopBowIndex = -1;
		}
		// Reopens the last tab, or tab 0 on first use, through the header branch, which redraws
		// the headers and the panel.
		if (shopStatus == -1) {
			OnButtonClick(0);
		} else {
 			OnButtonClick(shopStatus);
		}
	}
	
	public bool IsFreeVideoButtonVisible()
	{
		return (this.buttonFreeVideo != null && this.buttonFreeVideo.gameObject.active);
	}
	
	/// <summary>
	/// Lets a back action close the upgrade dialog first; returns true when it did, false when the
	/// caller should handle back itself.
	/// </summary>
	public bool OnButtonBackClick()
	{
		if (panelUpgrade.gameObject.active) {
			ShowShopUpgrade(false);
			return true;
		} 
		return false;
	}
	
	private void ShowShopUpgrade(bool visible)
	{
		if (visible) {
			panelUpgrade.gameObject.SetActiveRecursively(true);
		} else {
			GameHelper.DismissDialog(panelUpgrade);
		}
	}
	
	/// <summary>
	/// Handles every id wired up in Awake; OnEnable also calls it directly with a header id.
	/// </summary>
	public void OnButtonClick(int buttonId)
	{
		if (buttonId == BUTTON_INFO) {
			// Toggles the info text from its current visibility.
			ShowInfo(!textInfo.gameObject.active);
		} else if(buttonId == BUTTON_UPGRADE_CANCEL) {
			ShowShopUpgrade(false);
		} else if (buttonId == BUTTON_FREEVIDEO) {
            Platform.UnityAdsType = PlatformUnityAdsType.SHOP;
            Platform.ShowUnityAds();
		} else if(buttonId == BUTTON_UPGRADE_OK) {
			ShowShopUpgrade(false);
			// Price of the next quiver level: status 0 (not owned) reads arrowPackagePrices[1],
			// status 2 reads [3]. The dialog closes before the coin check, so a short balance goes
			// straight to the purchase panel.
			int coin = Var.arrowPackagePrices[1+GameVar.GetPartsStatus(indexParts)];
			if (GameVar.GetUserCoins() >= coin) {
                GameVar.ShoppingBuy( 2, indexParts, coin );
				ShowParts( indexParts );
			} else {
				levelScene.ShowPurchasePanel(true);
			}
		} else if(buttonId == BUTTON_EQUIP) {
			// Equip acts on the item at the current tab's index.
			switch (shopStatus) {
			case 0:
				SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_EQUIP);
                GameVar.SetShopEquip( 0, indexBow );
				ShowBow(indexBow);
				break;
			case 1:
				SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_EQUIP);
                // For arrows, equipping is a ShoppingBuy call with price 0 rather than
                // SetShopEquip.
                GameVar.ShoppingBuy( 1, indexArrow, 0 );
				ShowArrow(indexArrow);
				break;
			case 2:
				int status = GameVar.GetPartsStatus(indexParts);
				// The quiver's equip button is its upgrade button: below level 5 it asks for
				// confirmation with the next level's price and BUTTON_UPGRADE_OK makes the
				// purchase; at level 5 nothing happens.
				if (indexParts==Var.EQUIP_ARROW_PACKAGE_INDEX) { //upgrade quiver
					if (status < 5) {
						textUpgradeCoin.text = "Do you want to cost "+Var.arrowPackagePrices[status+1]+" * to upgrade the quiver?";
						ShowShopUpgrade(true);
					}
				} else {
					SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_EQUIP);
					GameVar.ShoppingBuy( 2, indexParts, 0 );
					ShowParts( indexParts );
				}
				break;
			case 3:
				SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_EQUIP);
                GameVar.SetShopEquip( 3, indexCharacter );
				ShowCharacter(indexCharacter);
				break;
			case 4:
				SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_EQUIP);
				// Toggles the magnifier between status 1 and 2; ShowMagnify shows equip for 1 and
				// unequip for 2.
				if (GameVar.GetMagnifyStatus(indexMagnify)==1) {
					GameVar.SetEquipStatus(4, indexMagnify, 2);
				} else {
					GameVar.SetEquipStatus(4, indexMagnify, 1);
				}
				ShowMagnify(indexMagnify);
				break;
			}
		} else if(buttonId == BUTTON_BUY) {
			// Buy compares coins with the item's price; when short, it opens levelScene's purchase
			// panel instead.
			switch (shopStatus) {
			case 0:
				if (GameVar.GetUserCoins() >= Var.bowPrices[indexBow]) {
                    Platform.FlurryLogEvent( Var.EVNET_SHOP_BOW + indexBow );
                    GameVar.ShoppingBuy( 0, indexBow, Var.bowPrices[ indexBow ] );
                    // A bought bow is equipped at once.
                    GameVar.SetShopEquip( 0, indexBow );
					ShowBow( indexBow );
					
				} else {
					levelScene.ShowPurchasePanel(true);
				}
				break;
			case 1:
				if (GameVar.GetUserCoins() >= Var.arrowPrices[indexArrow]) {
                    Platform.FlurryLogEvent( Var.EVNET_SHOP_ARROW + indexArrow );
                    // Charges the price, then repeats the call with price 0, the same call the
                    // equip button uses for arrows.
                    GameVar.ShoppingBuy( 1, indexArrow, Var.arrowPrices[ indexArrow ] );
                    GameVar.ShoppingBuy( 1, indexArrow, 0 );
					ShowArrow( indexArrow );
					
				} else {
					levelScene.ShowPurchasePanel(true);
				}
				break;
			case 2:
				// Part 0 is bought through the same confirmation dialog as a quiver upgrade, at
				// arrowPackagePrices[1]; confirming lands in the BUTTON_UPGRADE_OK branch.
				if (indexParts == 0) {
					textUpgradeCoin.text = "Do you want to cost "+Var.arrowPackagePrices[1]+" * to get the quiver?";
					ShowShopUpgrade(true);
				} else if (GameVar.GetUserCoins() >= Var.partsPrices[indexParts]) {
                    Platform.FlurryLogEvent( Var.EVENT_SHOP_PARTS + indexParts );
                    GameVar.ShoppingBuy( 2, indexParts, Var.partsPrices[ indexParts ] );
                    GameVar.ShoppingBuy( 2, indexParts, 0 );
					ShowParts( indexParts);
				} else {
					levelScene.ShowPurchasePanel(true);
				}
				break;
			case 3:
				if (GameVar.GetUserCoins() >= Var.characterPrices[indexCharacter]) {
                    Platform.FlurryLogEvent( Var.EVENT_SHOP_CHARACTER + indexCharacter );
                    GameVar.ShoppingBuy( 3, indexCharacter, Var.characterPrices[ indexCharacter ] );
                    GameVar.SetShopEquip( 3, indexCharacter );
					ShowCharacter( indexCharacter );
					
				} else {
					levelScene.ShowPurchasePanel(true);
				}
				break;
			case 4:
				if (GameVar.GetUserCoins() >= Var.magnifyPrices[indexMagnify]) {
                    Platform.FlurryLogEvent( Var.EVENT_SHOP_MAGNIFY + indexMagnify );
                    GameVar.ShoppingBuy( 4, indexMagnify, Var.magnifyPrices[ indexMagnify ] );
                    // A bought magnifier goes straight to status 2, which ShowMagnify shows with
                    // the unequip button.
                    GameVar.SetEquipStatus( 4, indexMagnify, 2 );
					ShowMagnify( indexMagnify );
				} else {
					levelScene.ShowPurchasePanel(true);
				}
				break;
			}
		} else if(buttonId == BUTTON_BUY + 2 || buttonId == BUTTON_BUY + 3) { //left
			SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_CHANGE);
			if (buttonId == BUTTON_BUY + 2) {
				indexBow--;
			} else {
				indexBow++;
			}
			if (indexBow < 0) {
				indexBow = 6;
			} else if (indexBow >= Var.MAX_BOWTYPE_COUNT) {
				indexBow = 0;
			}
			ShowBow(indexBow);
		} else if(buttonId == BUTTON_BUY + 4 || buttonId == BUTTON_BUY + 5) {
			SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_CHANGE);
			if (buttonId == BUTTON_BUY + 4) {
				indexArrow--;
			} else {
				indexArrow++;
			}
			if (indexArrow < 0) {
				indexArrow = 9;
			} else if (indexArrow >= Var.MAX_ARROWTYPE_COUNT) {
				indexArrow = 0;
			}
			ShowArrow(indexArrow);
			
		} else if(buttonId == BUTTON_BUY + 6 || buttonId == BUTTON_BUY + 7){
			SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_CHANGE);
			if (buttonId == BUTTON_BUY + 6) {
				indexParts--;
			} else {
				indexParts++;
			}
			if (indexParts < 0) {
				indexParts = 5;
			} else if (indexParts >= Var.MAX_PARTS_COUNT) {
				indexParts = 0;
			}
			ShowParts(indexParts);
			
		} else if(buttonId == BUTTON_BUY + 8 || buttonId == BUTTON_BUY + 9) {
			SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_CHANGE);
			if (buttonId == BUTTON_BUY + 8) {
				indexCharacter--;
			} else {
				indexCharacter++;
			}
			if (indexCharacter < 0) {
				indexCharacter = 1;
			} else if (indexCharacter >= Var.MAX_CHARACTER_COUNT) {
				indexCharacter = 0;
			}
			ShowCharacter(indexCharacter);
		} else if(buttonId == BUTTON_BUY + 10 || buttonId == BUTTON_BUY + 11) {
			SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_CHANGE);
			if (buttonId == BUTTON_BUY + 10) {
				indexMagnify--;
			} else {
				indexMagnify++;
			}
			if (indexMagnify < 0) {
				indexMagnify = 4;
			} else if (indexMagnify >= Var.MAX_MAGNIFY_COUNT) {
				indexMagnify = 0;
			}
			ShowMagnify(indexMagnify);
		} else if(buttonId>=0 && buttonId < 5) { //Header buttons
			// Ignores header ids with no matching header object; empty header slots are skipped
			// below.
			if (buttonHeaders == null || buttonId < 0 || buttonId >= buttonHeaders.Length) {
				return;
			}
			// The chosen header gets sprite button00 with anchors -68/-132 and every other one
			// button00x at -74/-138, so the selected tab is offset 6 units from the rest with the
			// same 64-unit height.
			shopStatus = buttonId;
			UISprite sprite = (UISprite)(buttonHeaders[buttonId].GetComponent("UISprite"));
			sprite.spriteName = "button00";
			sprite.topAnchor.absolute = -68;
			sprite.bottomAnchor.absolute = -132;
			
            UISprite otherSprite;
			for (int i = 0; i < buttonHeaders.Length; i++) {
				if (i==buttonId || buttonHeaders[i] == null) {
					continue;
				}
				otherSprite = (UISprite)(buttonHeaders[i].GetComponent("UISprite"));
                otherSprite.spriteName = "button00x";
                otherSprite.topAnchor.absolute = -74;
                otherSprite.bottomAnchor.absolute = -138;
			}
			
			
			// PanelShow also hides the info text, so switching tabs always closes it.
			PanelShow(buttonId);
		}
	}
	
	/// <summary>
	/// Deactivates every container, preview changer and the free-video button, then activates only
	/// the chosen tab and redraws its item; an index outside 0–4 leaves all of them hidden. The
	/// particle object is on for tabs 0, 1 and 4 and off for 2 and 3.
	/// </summary>
	private void PanelShow(int panelIndex)
	{
		Debug.Log("<<<<<<<<<<<<<<<<2shop panel show: "+panelIndex);
		uiBowContrainer.gameObject.SetActiveRecursively(false);
		uiArrowContainer.gameObject.SetActiveRecursively(false);
		uiPartContainer.gameObject.SetActiveRecursively(false);
		uiCharacterContainer.gameObject.SetActiveRecursively(false);
		uiMagnifyContainer.gameObject.SetActiveRecursively(false);
		shopBowChanger.gameObject.SetActiveRecursively(false);
		shopArrowChanger.gameObject.SetActiveRecursively(false);
		shopCharacterChanger.gameObject.SetActiveRecursively(false);
		shopMagnifyChanger.gameObject.SetActiveRecursively(false);
		buttonFreeVideo.gameObject.SetActiveRecursively(false);
		switch (panelIndex) {
		case 0:
            particleGameObject.SetActiveRecursively(true);
			uiBowContrainer.gameObject.SetActiveRecursively(true);
			shopBowChanger.gameObject.SetActiveRecursively(true);
			ShowBow(indexBow);
			break;
		case 1:
            particleGameObject.SetActiveRecursively(true);
			uiArrowContainer.gameObject.SetActiveRecursively(true);
			shopArrowChanger.gameObject.SetActiveRecursively(true);
			ShowArrow(indexArrow);
			break;
		case 2:
            particleGameObject.SetActiveRecursively(false);
			uiPartContainer.gameObject.SetActiveRecursively(true);
			ShowParts(indexParts);
			break;
		case 3:
            particleGameObject.SetActiveRecursively(false);
			uiCharacterContainer.gameObject.SetActiveRecursively(true);
			shopCharacterChanger.gameObject.SetActiveRecursively(true);
			ShowCharacter(indexCharacter);
			break;
		case 4:
			particleGameObject.SetActiveRecursively(true);
			uiMagnifyContainer.gameObject.SetActiveRecursively(true);
			shopMagnifyChanger.gameObject.SetActiveRecursively(true);
			ShowMagnify(indexMagnify);
			break;
		}
		textInfo.gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Showing info hides the particle object and every preview changer so the text stands alone;
	/// hiding it rebuilds the current tab through PanelShow. The text itself is filled by
	/// UpdateInfoText in each Show* call.
	/// </summary>
	private void ShowInfo(bool visible)
	{
		if (visible) {
			textInfo.gameObject.SetActiveRecursively(true);
			particleGameObject.SetActiveRecursively(false);
			shopBowChanger.gameObject.SetActiveRecursively(false);
			shopArrowChanger.gameObject.SetActiveRecursively(false);
			shopCharacterChanger.gameObject.SetActiveRecursively(false);
			shopPartChanger.gameObject.SetActiveRecursively(false);
			shopMagnifyChanger.gameObject.SetActiveRecursively(false);
		} else {
			PanelShow(shopStatus);
		}
	}
	
	/// <summary>
	/// Picks the description for the current tab's item; a shopStatus outside 0–4 leaves it empty.
	/// Literal backslash-n pairs in the description are turned into line breaks.
	/// </summary>
	private void UpdateInfoText()
	{
		string info = string.Empty;
		switch (shopStatus) {
		case 0:
			info = Var.bowDesp[indexBow];
			break;
		case 1:
			info = Var.arrowDesp[indexArrow];
			break;
		case 2:
			info = Var.partDesp[indexParts];
			break;
		case 3:
			info = Var.characterDesp[indexCharacter];
			break;
		case 4:
			info = Var.magnifyDesp[indexMagnify];
			break;
		}
		textInfo.text = info.Replace("\\n", "\n");
	}
	
	/// <summary>
	/// The parameter shadows the field, so the first line stores it. Unowned bows show buy with the
	/// price; owned ones show equip, greyed out (btshopequipx, disabled) when already equipped.
	/// </summary>
	private void ShowBow(int indexBow)
	{
		this.indexBow = indexBow;
		shopBowChanger.ChangeArrow(indexBow, true);
		
		shopBowManager.SetIndex(indexBow);
		
		if (!GameVar.GetBowsBuyStatus(indexBow)) {
			buttonBuy.SetActiveRecursively(true);
			buttonEquip.SetActiveRecursively(false);
			textBuyCoins.text = ""+Var.bowPrices[indexBow];
		} else {
			buttonBuy.SetActiveRecursively(false);
			buttonEquip.SetActiveRecursively(true);
			if (GameVar.GetBowEquipIndex() == indexBow) {
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().isEnabled = false;
			} else {
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequip";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().isEnabled = true;
			}
		}
		UpdateInfoText();
	}
	
	/// <summary>
	/// Arrow 0 counts as owned: it never shows buy and reads Permanent, while other arrows last one
	/// round and show their stability as a negative wind value.
	/// </summary>
	public void ShowArrow(int indexArrow)
	{
		this.indexArrow = indexArrow;
		shopArrowChanger.ChangeArrow(indexArrow, true);
		shopArrowManager.SetIndex(indexArrow);
		
		// Hidden here so that only an unowned ARROW_SKIN_BAOZI arrow shows it again below; Update
		// polls only while it is shown.
		buttonFreeVideo.gameObject.SetActiveRecursively(false);
			
		if (indexArrow == 0) {
            uiArrowContainer.transform.Find("wind/textWind").GetComponent<UILabel>().text = "0";
			 uiArrowContainer.transform.Find("wind/textDur").GetComponent<UILabel>().text = "[00ff00]Available: Permanent[-]";
		} else {
            uiArrowContainer.transform.Find("wind/textWind").GetComponent<UILabel>().text = "-"+Var.arrowStability[indexArrow];
			uiArrowContainer.transform.Find("wind/textDur").GetComponent<UILabel>().text = "[00ff00]Available: 1 round[-]";
		}

		
		if (indexArrow != 0 && GameVar.GetArrowStatus(indexArrow)==0) {
			buttonBuy.SetActiveRecursively(true);
			buttonEquip.SetActiveRecursively(false);
			textBuyCoins.text = ""+Var.arrowPrices[indexArrow];
			
			if (indexArrow==(int)ArrowSkinType.ARROW_SKIN_BAOZI) { //Show free ads
				buttonFreeVideo.gameObject.SetActiveRecursively(true);
			}
		} else {
			buttonBuy.SetActiveRecursively(false);
			buttonEquip.SetActiveRecursively(true);
			if (GameVar.GetArrowIndex() == indexArrow) {
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().isEnabled = false;
			} else {
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequip";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().isEnabled = true;
			}
		}
		UpdateInfoText();
	}
	
	/// <summary>
	/// For the quiver, status is its level 0–5; for other parts 0 shows buy, 1 shows equip, and any
	/// other value shows the disabled btshopequipx button.
	/// </summary>
	private void ShowParts(int indexParts)
	{
		Debug.Log("show part");
		this.indexParts = indexParts;
		int status = GameVar.GetPartsStatus(indexParts);
		shopPartManager.SetIndex(indexParts);
		// Image path is the part index followed by the quiver level, or 0 for other parts; part 2
		// gives image/part20.
		string partName = "image/part"+indexParts+""+(indexParts==Var.EQUIP_ARROW_PACKAGE_INDEX?status:0);
		shopPartChanger.ShowPart(partName);
				
		// Both buttons start hidden; each branch below shows exactly one of them.
		buttonBuy.SetActiveRecursively(false);
		buttonEquip.SetActiveRecursively(false);
		// The tip is shown only for the navigator and stability parts.
		if(indexParts==Var.EQUIP_NAVIGATOR_INDEX || indexParts==Var.EQUIP_STABILITY_INDEX){
        	uiPartContainer.transform.Find("tip").gameObject.active = true;
		}else{
        	uiPartContainer.transform.Find("tip").gameObject.active = false;
		}
		if (indexParts == Var.EQUIP_ARROW_PACKAGE_INDEX) { //quiver,upgrade only
			// The level text is set every time but hidden while the quiver is unowned; at level 5
			// or above the button reads max and is disabled.
			arrowPackageLevelText.text = "Lv."+status;
			if (status == 0) { //not bought
				arrowPackageLevelText.gameObject.SetActiveRecursively(false);
				buttonBuy.SetActiveRecursively(true);
				textBuyCoins.text = ""+Var.arrowPackagePrices[1];
			} else if (status < 5) {
				arrowPackageLevelText.gameObject.SetActiveRecursively(true);
				buttonEquip.SetActiveRecursively(true);
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopupgrade";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopupgrade";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopupgrade";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopupgrade";
				buttonEquip.GetComponent<UIButton>().isEnabled = true;
			} else {
				arrowPackageLevelText.gameObject.SetActiveRecursively(true);
				buttonEquip.SetActiveRecursively(true);
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopmax";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopmax";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopmax";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopmax";
				buttonEquip.GetComponent<UIButton>().isEnabled = false;
			}
		} else {
			arrowPackageLevelText.gameObject.SetActiveRecursively(false);
			if (status == 0) {
				buttonBuy.SetActiveRecursively(true);
				textBuyCoins.text = ""+Var.partsPrices[indexParts];
			} else if (status == 1) {
				buttonEquip.SetActiveRecursively(true);
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopequip";
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequip";
				buttonEquip.GetComponent<UIButton>().isEnabled = true;
			} else {
				buttonEquip.SetActiveRecursively(true);
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().isEnabled = false;
			}
		}
		UpdateInfoText();
	}
	
	/// <summary>
	/// Status 0 shows buy, 1 shows equip, and any other value shows unequip, left enabled because
	/// the equip click turns 2 back into 1.
	/// </summary>
	private void ShowMagnify(int indexMagnify)
	{
		Debug.Log("show magnify");
		this.indexMagnify = indexMagnify;
		shopMagnifyManager.SetIndex(indexMagnify);
		GameObject magnifyObject = shopMagnifyChanger.ChangeArrow(indexMagnify, true);
		// The glass child of the returned preview object is hidden.
		magnifyObject.transform.FindChild("glass").gameObject.SetActiveRecursively(false);
		
		buttonBuy.SetActiveRecursively(false);
		buttonEquip.SetActiveRecursively(false);
		int status = GameVar.GetMagnifyStatus(indexMagnify);
		
		if (status == 0) { //not buy yet
            buttonBuy.SetActiveRecursively(true);
            textBuyCoins.text = "" + Var.magnifyPrices[indexMagnify];
        } else if (status == 1) {
            buttonEquip.SetActiveRecursively(true);
            buttonEquip.GetComponent<UISprite>().spriteName = "btshopequip";
            buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequip";
            buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopequip";
            buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopequip";
            buttonEquip.GetComponent<UIButton>().isEnabled = true;
        } else {
            buttonEquip.SetActiveRecursively(true);
            buttonEquip.GetComponent<UISprite>().spriteName = "btshopunequip";
            buttonEquip.GetComponent<UIButton>().normalSprite = "btshopunequip";
            buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopunequip";
            buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopunequip";
            buttonEquip.GetComponent<UIButton>().isEnabled = true;
        }		
		
		UpdateInfoText();
	}
	
	/// <summary>
	/// When the changer returns no object, the animation and part hiding are skipped; otherwise the
	/// preview plays the two named animations and hides its parts if it has a PlayerPartHider. Buy
	/// and equip states follow the same rules as bows.
	/// </summary>
	private void ShowCharacter(int indexCharacter)
	{
		this.indexCharacter = indexCharacter;
		GameObject character = shopCharacterChanger.ChangeArrow(indexCharacter, true);
		if (character != null) {
			LoopAnimation animation = character.GetComponent<LoopAnimation>();
			animation.SetAnimationNames( "zhanshiposs", "zhanshihuxi" );
			PlayerPartHider hider = character.GetComponent<PlayerPartHider>();
			if (hider != null) {
				hider.HideParts();
			}
		}
		shopCharacterManager.SetIndex(indexCharacter);
		if (!GameVar.GetCharacterStatus(indexCharacter)) {
			buttonBuy.SetActiveRecursively(true);
			buttonEquip.SetActiveRecursively(false);
			textBuyCoins.text = ""+Var.characterPrices[indexCharacter];
		} else {
			buttonBuy.SetActiveRecursively(false);
			buttonEquip.SetActiveRecursively(true);
			if (GameVar.GetCharacterIndex() == indexCharacter) {
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopequipx";
				buttonEquip.GetComponent<UIButton>().isEnabled = false;
			} else {
				buttonEquip.GetComponent<UISprite>().spriteName = "btshopequip";
				buttonEquip.GetComponent<UIButton>().normalSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().pressedSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().hoverSprite = "btshopequip";
				buttonEquip.GetComponent<UIButton>().isEnabled = true;
			}
		}
		UpdateInfoText();
	}
	#endregion
	
}
