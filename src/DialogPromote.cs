using UnityEngine;

/// <summary>
/// Gift-pack offer: pack 1 (a scope and coins) and pack 2 (a bow, a particle and coins), each
/// bought through billing. A pack disappears once GameVar.GetGiftToShow no longer offers it, and
/// the dialog closes when none is left.
/// </summary>
public class DialogPromote : MonoBehaviour, OnButtonClickListener
{
	const int BUTTON_GIFT1 = 1;
	const int BUTTON_GIFT2 = 2;
	const int BUTTON_CLOSE = 10001;
	GameObject gift1;
	GameObject gift2;

	void Awake ()
	{
		gift1 = transform.Find ("panel/gift1").gameObject;
		gift2 = transform.Find ("panel/gift2").gameObject;
		GameHelper.InitButtonClickListener (transform.Find ("panel/BtClose"), BUTTON_CLOSE, this);
		GameHelper.InitButtonClickListener (gift1.transform.Find ("BtBuy"), BUTTON_GIFT1, this);
		GameHelper.InitButtonClickListener (gift2.transform.Find ("BtBuy"), BUTTON_GIFT2, this);
	}

	void Update ()
	{
		int gifts = GameVar.GetGiftToShow ();
		bool show1 = (gifts & 1) != 0;
		bool show2 = (gifts & 2) != 0;
		if (gift1.active != show1) {
			gift1.SetActiveRecursively (show1);
		}
		if (gift2.active != show2) {
			gift2.SetActiveRecursively (show2);
		}
		if (!show1 && !show2) {
			OnButtonClick (BUTTON_CLOSE);
		}
	}

	public void OnButtonClick (int buttonId)
	{
		switch (buttonId) {
		case BUTTON_GIFT1:
			Platform.Billing (Platform.IAP_Gift1);
			break;
		case BUTTON_GIFT2:
			Platform.Billing (Platform.IAP_Gift2);
			break;
		case BUTTON_CLOSE:
			GameHelper.DismissDialog (gameObject, true);
			MenuScene menuScene = Singleton<MenuScene>.Instance;
			if (menuScene != null && menuScene.dialogPromote == this) {
				menuScene.dialogPromote = null;
			}
			break;
		}
	}
}
