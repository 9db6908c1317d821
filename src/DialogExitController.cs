/*
 * Runs the exit-confirmation dialog. Awake wires the three buttons to OnButtonClick, sets the
 * panel height and hides the more-games button. Yes quits the application. No calls Hide, which
 * dismisses the dialog, restores the platform feature view and reports the close to MenuScene.
 */
using UnityEngine;

public class DialogExitController : MonoBehaviour, OnButtonClickListener
{
	const int BUTTON_YES = 0;
	const int BUTTON_NO = 1;
	const int BUTTON_MORE_GAMES = 2;
	public const string dialogName = "dialogExit";
	public GameObject buttonYes;
	public GameObject buttonNo;
	public GameObject buttonMoreGames;
	public UIWidget panelBg;
	public GameObject panelBgX;
	
	void Awake ()
	{
		GameHelper.InitButtonClickListener (buttonYes, BUTTON_YES, this);
		GameHelper.InitButtonClickListener (buttonNo, BUTTON_NO, this);
		GameHelper.InitButtonClickListener (buttonMoreGames, BUTTON_MORE_GAMES, this);
		
		
		Init ();
	
		buttonMoreGames.SetActiveRecursively (false);
	}
	
	public void OnButtonClick (int buttonId)
	{
		switch (buttonId) {
		case BUTTON_YES:
			Application.Quit ();
			break;
			
		case BUTTON_NO:
			Hide ();
			break;
			
		case BUTTON_MORE_GAMES:
			Platform.ShowMoreGames ();
			break;
		}
	}

	public void Init ()
	{
		bool fullScreenAdsReady = Platform.IsFullScreenSmallReady ();
		LogUtils.w ("is full screen ready? "+fullScreenAdsReady);

		Platform.HideFeatureView();
		if(fullScreenAdsReady){
			panelBg.height = 200;
			panelBgX.SetActiveRecursively(true);
		}else{
			panelBgX.SetActiveRecursively(true);
			panelBg.height = 200;

		}
		
	}
	
	public void Hide ()
	{
		// Reporting "hide" makes MenuScene clear panelExit, and MenuScene ignores all menu clicks
		// while that field is set.
		GameHelper.DismissDialog (gameObject, true);
		Platform.HideFullScreenSmall();
		Platform.ShowFeatureView();
		Singleton<MenuScene>.Instance.PanelCallBack (dialogName, "hide");
	}
}
