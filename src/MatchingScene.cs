/*
 * Runs the online opponent-matching screen. OnEnable fills in the local player's head, level, name
 * and entry fee, prepares the coin effect and starts the opponent wheel rolling. ShowResult sets
 * the wheel's target to the opponent's icon. Once the wheel reports HitFinished, the wheel fades
 * out, the opponent panel fades in, and ShowMoneyEffect starts the reward stage 0.4 s later. After
 * timeCoinLast seconds in that stage the game scene opens in VsOnline mode. A wheel still rolling
 * after 58 seconds shows a toast and backs out through the stage manager.
 */
using UnityEngine;

public class MatchingScene : MonoBehaviour
{
	const int STATE_ROLLING = 1;
	const int STATE_SHOW_OPPO = 2;
	const int STATE_SHOW_MONEY = 3;
	public LevelScene levelScene;
	public VsOnlineStageManager vsOnlineScene;
	public Wheel oppoWheel;
	
	public GameObject playerMine;
	UISprite playerHeadA;
	UILabel playerLevelA;
	UILabel playerNameA;
	UILabel playerCoinA;
	
	public GameObject playerOppo;
	UILabel playerLevelB;
	UILabel playerNameB;
	UILabel playerCoinB;

	public GameObject rewardObject;
	GameObject rewardLight;

	CoinEffect coinEffect;
	public UISprite spriteCountingDown;
	public UILabel textCountingDown;

	int state;
	float time;
	/// <summary>
	/// Stays -1 until ShowResult runs, and ShowPlayerOppo builds the opponent's sprite name from
	/// it.
	/// </summary>
	int oppo_icon_index = -1;
	/// <summary>
	/// Seconds the money stage lasts before the game scene loads.
	/// </summary>
	float timeCoinLast = 2.1f;
	float totalTime;
	
	public void ShowResult ()
	{	
		// Looks up the opponent's icon index so the wheel can stop on it.
		oppo_icon_index = ItemManager.Instance ().GetIconIndex (Var.ID_OPPO);
		oppoWheel.SetResult (oppo_icon_index);			
	}
	
	
	void Awake ()
	{
		playerHeadA = playerMine.transform.Find ("playerHead/head").GetComponent<UISprite> ();
		playerLevelA = playerMine.transform.Find ("playerLevel").GetComponent<UILabel> ();
		playerLevelB = playerOppo.transform.Find ("playerLevel").GetComponent<UILabel> ();
		playerNameA = playerMine.transform.Find ("playerName").GetComponent<UILabel> ();
		playerNameB = playerOppo.transform.Find ("playerName").GetComponent<UILabel> ();
		playerCoinA = playerMine.transform.Find ("playerCoin").GetComponent<UILabel> ();
		playerCoinB = playerOppo.transform.Find ("playerCoin").GetComponent<UILabel> ();
		rewardLight = rewardObject.transform.Find ("light").gameObject;
		coinEffect = rewardObject.transform.GetComponent<CoinEffect> ();
	
	}
	
	void OnEnable ()
	{		
		playerHeadA.spriteName = "head" + ItemManager.Instance ().GetIconIndex (Var.ID_SELF);
		playerHeadA.MakePixelPerfect ();		
		playerLevelA.text = "Lv." + ItemManager.Instance ().GetLevel (Var.ID_SELF);
		playerNameA.text = "" + ItemManager.Instance ().GetName (Var.ID_SELF);	
		playerCoinA.text = "*" + GameVar.EntryFee;
			
		coinEffect.Init (false,GameVar.RewardCoin, 2.5f, true, playerMine.transform, playerOppo.transform,true,true);
				
		ChangeState (STATE_ROLLING);
	}
	
	void Update ()
	{
		if (state == STATE_ROLLING) {
			if (oppoWheel.GetState () == WheelState.HitFinished) {
				ChangeState (STATE_SHOW_OPPO);
			} else {
				time += Time.deltaTime;
				// time restarts at zero in ChangeState, so this limit is counted from the start of
				// rolling.
				if (time > 58.0f) {
					Platform.ShowToast(Var.TOAST_ID_MATCH_FAILED);
					vsOnlineScene.OnButtonClick(Var.BUTTON_ID_BACK);
				}
			}
			ShowTimeCountingDown();
		} else if (state == STATE_SHOW_MONEY) {
			totalTime+=Time.deltaTime;
			if(totalTime>timeCoinLast){
				GameHelper.GotoGameScene (GameMode.VsOnline);
				return;
			}
	
			// The light turns on 0.5 s before the stage ends. With timeCoinLast at 2.1, progress
			// reaches 1 when totalTime is 1.6.
			float progress = totalTime/(timeCoinLast-0.5f);
			if (progress >= 1f && !rewardLight.active) {
				rewardLight.SetActiveRecursively (true);
			}
 
		} 
	}
	
	void ChangeState (int state)
	{
		this.state = state;
		time = 0;
		switch (state) {
		case STATE_ROLLING:
			oppoWheel.StartRolling (18000000, 0, Wheel.STATE_RUNNING);
			oppoWheel.GetComponent<TweenAlpha> ().enabled = false;
			oppoWheel.GetComponent<UITexture> ().alpha = 1f;
			playerOppo.SetActiveRecursively (false);
			rewardObject.SetActiveRecursively (false);
			spriteCountingDown.gameObject.SetActiveRecursively (true);
			break;
		case STATE_SHOW_OPPO:
			spriteCountingDown.gameObject.SetActiveRecursively (false);
			ShowPlayerOppo ();
			break;
		}
	}
	
	void ShowTimeCountingDown ()
	{
		// Shows elapsed time truncated to whole seconds, counting up from the start of rolling.
		textCountingDown.text = Utils.FormatTimeInt ((int)time);
	}
	
	void ShowPlayerOppo ()
	{
		TweenAlpha tween = oppoWheel.GetComponent<TweenAlpha> ();
		tween.from = 1f;
		tween.to = 0;
		tween.duration = 0.4f;
		tween.ResetToBeginning ();
		tween.PlayForward ();
	
		playerOppo.gameObject.SetActiveRecursively (true);
		playerOppo.GetComponent<UIWidget> ().alpha = 0;
		UISprite playerHeadB = playerOppo.transform.Find ("playerHead/head").GetComponent<UISprite> ();
		playerHeadB.spriteName = "head" + oppo_icon_index;
		playerHeadB.MakePixelPerfect ();
		playerLevelB.text = "Lv." + ItemManager.Instance ().GetLevel (Var.ID_OPPO);
		playerNameB.text = ItemManager.Instance ().GetName (Var.ID_OPPO);
		playerCoinB.text = "*" + GameVar.EntryFee;
		
		tween = playerOppo.GetComponent<TweenAlpha> ();
		tween.from = 0;
		tween.to = 1f;
		tween.duration = 0.4f;
		tween.ResetToBeginning ();
		tween.PlayForward ();
		
		// The delay matches the 0.4 s fade, so the reward appears once the opponent is fully
		// shown.
		Invoke ("ShowMoneyEffect", 0.4f);
	}
	
	/// <summary>
	/// Sets state directly rather than through ChangeState, so time is not reset; totalTime starts
	/// again from zero.
	/// </summary>
	public void ShowMoneyEffect ()
	{
		rewardObject.SetActiveRecursively (true);
			rewardLight.SetActiveRecursively (false);
		totalTime = 0;
		state = STATE_SHOW_MONEY;
	}
	
}
