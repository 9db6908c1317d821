/*
 * Shows the per-round scores and totals for both players, read from GameVar.scoreArray each time
 * the board is enabled. Awake caches the labels and sprites by child path. OnEnable fills them and
 * sets both head icons. After the first round it also plays a tween on one player's total and
 * background, and DisableBg hides that background 1.2 seconds later through Invoke.
 */
using UnityEngine;

public class Scoreboard : MonoBehaviour {

	public UISprite playerIconA;
	public UISprite playerIconB;

	private UILabel scoreTotalA;
	private UILabel scoreTotalB;

	private UISprite bgA;
	private UISprite bgB;

	/// <summary>
	/// The 2 must match the two player ids, which the loops use as a bound along with
	/// Var.SCORE_COUNT.
	/// </summary>
	private UILabel[,] scoreLabel = new UILabel[2,Var.SCORE_COUNT];

	void Awake() {  
		playerIconA = transform.Find("boardMe/head").GetComponent<UISprite>();
		playerIconB = transform.Find("boardOppo/head").GetComponent<UISprite>();

		bgA = transform.Find("boardMe/bg").GetComponent<UISprite>();
		bgB = transform.Find("boardOppo/bg").GetComponent<UISprite>();

		scoreTotalA = transform.Find("boardMe/totalScore").GetComponent<UILabel>();
		scoreTotalB = transform.Find("boardOppo/totalScore").GetComponent<UILabel>();

		for( int i=0; i<Var.SCORE_COUNT; i++ ){
			// Children must be named score0 up to score(SCORE_COUNT-1) under each board, or Find
			// returns null and the GetComponent call fails.
			scoreLabel[ Var.ID_SELF, i] = transform.Find("boardMe/score"+i).GetComponent<UILabel>();
			scoreLabel[ Var.ID_OPPO, i] = transform.Find("boardOppo/score"+i).GetComponent<UILabel>();
		}
	}

	void OnEnable(){
		int[] totalScores = new int[]{0,0};

		// The outer loop runs over the two player ids, 0 and 1, matching ID_SELF and ID_OPPO.
		for( int id=0; id<2; id++ ){
			totalScores[id] = 0;
			for( int i=0; i<Var.SCORE_COUNT; i++ ){
				int score = GameVar.scoreArray[id, i];
				// A score of -1 marks an unplayed round: it shows blank and is left out of the
				// total. For example, scores 10, 9, -1, -1, -1 show 10 and 9 with a total of 19.
				if( score == -1 ){
					scoreLabel[ id, i ].text = string.Empty;
				}else{
					totalScores[id] += score;
					scoreLabel[ id, i ].text = string.Empty+score;
				}
			}
		}
		scoreTotalA.text = string.Empty+totalScores[Var.ID_SELF];
		scoreTotalB.text = string.Empty+totalScores[Var.ID_OPPO];
		playerIconA.spriteName = "head"+ItemManager.Instance().GetIconIndex(Var.ID_SELF);  		//MAGIC: index of sprite
		playerIconB.spriteName = "head"+ItemManager.Instance().GetIconIndex(Var.ID_OPPO);
		playerIconA.MakePixelPerfect();
		playerIconB.MakePixelPerfect();

		// Both backgrounds start hidden, so for a round index of 0 or below neither is shown and
		// no tween plays.
		bgA.gameObject.SetActiveRecursively(false);
		bgB.gameObject.SetActiveRecursively(false);
		if( GameVar.roundIndex <= 0 ){
			return;
		}
		TweenPosition tween;
		TweenAlpha tweenAlpha;
		// On my turn the opponent's total and background are animated; otherwise my own are.
		if( GameVar.isMyTurn ){	
			tween = scoreTotalB.GetComponent<TweenPosition>();
			tweenAlpha = bgB.GetComponent<TweenAlpha>();

			bgB.gameObject.SetActiveRecursively(true);
			bgA.gameObject.SetActiveRecursively(false);
		}else{
			tween = scoreTotalA.GetComponent<TweenPosition>();
			tweenAlpha = bgA.GetComponent<TweenAlpha>();

			bgB.gameObject.SetActiveRecursively(false);
			bgA.gameObject.SetActiveRecursively(true);
		}
		tween.enabled = true;
		tween.ResetToBeginning();
		tween.PlayForward();

		tweenAlpha.enabled = true;
		tweenAlpha.ResetToBeginning();
		tweenAlpha.PlayForward();
		Invoke("DisableBg", 1.2f);

	}

	public void DisableBg(){
		bgA.gameObject.SetActiveRecursively(false);
		bgB.gameObject.SetActiveRecursively(false);
	}

}
