/*
 * Runs the on-sale bow panel. On enable it reads the sale bow index and prices the bow at half its
 * list price. Each frame it shows the time left, or closes when the offer expires. Buying with
 * enough coins buys and equips the bow, sets several equip statuses and hides the menu's sale
 * button. With too few coins the panel closes and the purchase panel opens instead.
 */
using UnityEngine;

public class OnSaleManager : MonoBehaviour, OnButtonClickListener
{
	const int BUTTON_CLOSE = 0;
	const int BUTTON_BUY = 1;
	const int BUTTON_EQUIP = 2;
	public ArrowTypeChanger arrowTypeChanger;
	public GameObject bow3d;
	public GameObject buttonClose;
	public GameObject buttonBuy;
	public GameObject buttonEquip;
	public UILabel textTimeLeft;
	public UILabel textCoinCost;
	public UILabel textCoinBefore;
	public MenuScene menuScene;
	private int coinCount;
	DialogDismissListener dialogDismissListener;
	
	
	int bowIndex;
	
	void Awake ()
	{
		dialogDismissListener = GetComponent<DialogDismissListener> ();
		GameHelper.InitButtonClickListener (buttonClose, BUTTON_CLOSE, this);
		GameHelper.InitButtonClickListener (buttonBuy, BUTTON_BUY, this);
		GameHelper.InitButtonClickListener (buttonEquip, BUTTON_EQUIP, this);
		
		
	}
	void OnEnable ()
	{
		bowIndex = GameVar.GetOnSaleBowIndex ();
		// Integer halving, so a list price of 1999 gives 999.
		coinCount = Var.bowPrices [bowIndex] / 2;
		textCoinCost.text = "" + coinCount;
		textCoinBefore.text = "" + Var.bowPrices [bowIndex];
		
	}
	void Update ()
	{
		long timeLeft = GameVar.GetTimeOnSaleLeft ();
		
		if (timeLeft < 0) {
			Show (false);
		} else {
			textTimeLeft.text = Utils.FormatTimeLong (timeLeft);
		}
	}
	/// <summary>
	/// The bow preview appears only while the panel is active and not being dismissed, so a late
	/// call cannot show it behind a closing dialog.
	/// </summary>
	public void OnFinished ()
	{
		if (gameObject.active && !dialogDismissListener.IsDismissing ()) {
			bow3d.SetActiveRecursively (true);
			arrowTypeChanger.gameObject.SetActiveRecursively (true);
			arrowTypeChanger.ChangeArrow (bowIndex, true);
		}
	}
	
	public void OnButtonClick (int buttonId)
	{
		switch (buttonId) {
		case BUTTON_CLOSE:
			Show (false);
			break;
		
		case BUTTON_BUY:
			if (GameVar.GetUserCoins () < coinCount) {
				Show (false);
				menuScene.ShowPanel (MenuScene.PANEL_PURCHASE, true);
			} else {		
				GameVar.ShoppingBuy (0, bowIndex, coinCount);
				GameVar.SetShopEquip (0, bowIndex);
				GameVar.SetEquipStatus (1, 4, 1);
				
				// Status (2, 0) is set only when part 0's status is below 1.
				if (GameVar.GetPartsStatus (0) < 1) {
					GameVar.SetEquipStatus (2, 0, 1);
				}
				GameVar.SetEquipStatus (2, 1, 1);
				GameVar.SetEquipStatus (2, 2, 1);
				// Raising the buy count keeps the sale button hidden on the next MenuScene
				// OnEnable.
				GameVar.SetOnSaleBuyCount (GameVar.GetOnSaleBuyCount () + 1);
				ButtonEquipStatus ();
				menuScene.ShowButtonOnSale (false);
			}
			break;
		
		case BUTTON_EQUIP:
			GameVar.SetShopEquip (0, bowIndex);
			ButtonEquipStatus ();
			break;
		}
	}
	/// <summary>
	/// For an owned bow, shows Equip, greyed and disabled if that bow is already equipped.
	/// Otherwise shows Buy.
	/// </summary>
	private void ButtonEquipStatus ()
	{
		if (GameVar.GetBowsBuyStatus (bowIndex)) {
			buttonEquip.SetActiveRecursively (true);
			buttonBuy.SetActiveRecursively (false);
			if (GameVar.GetBowEquipIndex () == bowIndex) {
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequipx";
			buttonEquip.GetComponent<UIButton>().normalSprite="btshopequipx";
				buttonEquip.GetComponent<UIButton> ().isEnabled = false;
			} else {
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequip";
			buttonEquip.GetComponent<UIButton>().normalSprite="btshopequip";
				buttonEquip.GetComponent<UIButton> ().isEnabled = true;	
			}
		} else {
			buttonEquip.SetActiveRecursively (false);
			buttonBuy.SetActiveRecursively (true);
		}
	}
	public void Show (bool visible)
	{
		if (visible) {
			gameObject.SetActiveRecursively (true);
			ButtonEquipStatus ();
		} else {
			// Hiding also turns off the 3D bow and arrow preview, which OnFinished turned on.
			GameHelper.DismissDialog (gameObject);
			bow3d.SetActiveRecursively (false);
			arrowTypeChanger.gameObject.SetActiveRecursively (false);
		}
	}
}
