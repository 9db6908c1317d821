/*
 * Runs a coin purchase dialog. Awake fills each coin button from Var's price, description and
 * count arrays and registers click ids. Update switches the free-video button with ad readiness.
 * OnButtonClick routes id 100 to close, 101 to a video ad, and any other id to billing.
 */
using UnityEngine;
using DG.Tweening;
public class PurchaseManager : MonoBehaviour, OnButtonClickListener
{
	public const string dialogName = "dialogPurchase";
	public GameObject[] buttonCoins;
	public GameObject buttonClose;
	public UIButton btFreeVideo;
	void Awake()
	{
		// Ids 100 and 101 lie above any coin index, and OnButtonClick relies on that to tell close
		// and video apart from purchases.
		GameHelper.InitButtonClickListener(buttonClose, 100, this);
		GameHelper.InitButtonClickListener(btFreeVideo, 101, this);
		for (int i = 0; i < buttonCoins.Length; i++)
		{
			GameHelper.InitButtonClickListener(buttonCoins[i].transform.Find("Sprite").gameObject, i, this);
			// coinStrings, coinDesp, coinCount and Platform.coinargs are all read by button index,
			// so each needs an entry for every coin button.
			buttonCoins[i].transform.Find("Sprite/money").GetComponent<UILabel>().text = Var.coinStrings[i];
			UISprite coinSprite = buttonCoins[i].transform.Find("coinS").GetComponent<UISprite>();
			coinSprite.spriteName = "jinbi" + (i + 1);
			coinSprite.MakePixelPerfect();

			UILabel despLabel = buttonCoins[i].transform.Find("desp").GetComponent<UILabel>();
			despLabel.text = "" + Var.coinDesp[i];
			despLabel.MakePixelPerfect();
			despLabel.transform.localPosition = new Vector3(20, despLabel.transform.localPosition.y, despLabel.transform.localPosition.z);
			buttonCoins[i].transform.Find("coin").GetComponent<UILabel>().text = "X" + Var.coinCount[i];
			if (i == 0)
			{
				buttonCoins[i].transform.Find("adfree").gameObject.SetActiveRecursively(false);
			}
		}

		if (btFreeVideo != null) {
			btFreeVideo.defaultColor = Color.white;
			btFreeVideo.disabledColor = Color.white;
			SetFreeVideoButtonState (false, true);
		}
	}

	void Update() {
		if (Platform.IsUnityAdsReady ()) {
			SetFreeVideoButtonState (true, false);
		} else {
			SetFreeVideoButtonState (false, false);
		}
	}

	public void SetFreeVideoButtonState(bool touchable, bool force) {
		if (btFreeVideo == null)
			return;
		// Without force the change happens only when the requested state differs from the button's
		// current one. Update calls this every frame, so the tween restarts only on a real change.
		if (force || touchable == (btFreeVideo.state == UIButtonColor.State.Disabled)) {
			if (touchable) {
				btFreeVideo.isEnabled = true;
				btFreeVideo.disabledSprite = "freevideo00";
				btFreeVideo.pressedSprite = "freevideo00";
				btFreeVideo.normalSprite = "freevideo00";
				btFreeVideo.hoverSprite = "freevideo00";
				// Yoyo with -1 loops pulses the scale between its current value and 0.9 until
				// DOKill in the other branch stops it.
				btFreeVideo.transform.DOScale (new Vector3(0.9f, 0.9f, 0.9f), 0.5f).SetLoops (-1, LoopType.Yoyo);
			} else {
				btFreeVideo.isEnabled = false;
				btFreeVideo.disabledSprite = "freevideo01";
				btFreeVideo.pressedSprite = "freevideo01";
				btFreeVideo.normalSprite = "freevideo01";
				btFreeVideo.hoverSprite = "freevideo01";
				btFreeVideo.transform.DOKill ();
			}
		}
	}

	void PingPong(Transform myTransform, Vector3 from, Vector3 to, float animTime) {
		myTransform.DOScale (to, animTime).OnComplete (() => {
			PingPong (myTransform, to, from, animTime);
		});
	}

	void OnEnable()
	{
		buttonCoins[0].transform.Find("adfree").gameObject.SetActiveRecursively(false);
	}
	public void OnButtonClick(int buttonId)
	{
		if (buttonId == 100)
		{
			GameHelper.DismissDialog(gameObject, true);
			Singleton<MenuScene>.Instance.PanelCallBack(dialogName, "hide");
			return;
		} else if (buttonId == 101) {
			Platform.UnityAdsType = 0;
			Platform.ShowUnityAds();
			return;
		}
		Platform.Billing(Platform.coinargs[buttonId]);
	}
}
