/*
 * Animates a coin reward or payment: a label counts from zero up to a total, or down from it,
 * while coin sprites fly between one or two anchor transforms and this object. Init sets the
 * amount, duration, direction and anchors and restarts the count. Update then drives both the
 * counter and the timed spawning of coins, and each coin destroys itself when its fade finishes.
 */
using UnityEngine;

public class CoinEffect : MonoBehaviour {

	private UILabel textCoin;

	private float time;
	private int coinCount;

	private float totalTime;
	public GameObject coinPrefab;
	private int moneyCountTotal = 10000;
	private int moneyCount;
	public int maxCoinCount = 8;
	public float timeCoinLast = 2.1f;
	private bool isAdding = true;

	private Transform transformUpper;
	private Transform transformLower;

	private bool isShowUpper;
	private bool isShowLower;

	void Awake(){
		textCoin = transform.Find("Label").GetComponent<UILabel>();
	}

	void OnEnable(){
		coinCount = 0;
		time = 0;
	}

	void Update () {
		totalTime += Time.deltaTime;
		// The count finishes 0.5 seconds before timeCoinLast. With the default 2.1 and a total of
		// 10000, ratio is 0.5 at 0.8 seconds and the label shows 5000; it reaches 10000 at 1.6
		// seconds.
		float ratio = totalTime/(timeCoinLast-0.5f);
		moneyCount = (int)(moneyCountTotal * Mathf.Clamp01(ratio));
		if( !isAdding ){
			// When paying, the same progress is mirrored, so the label runs from the full total
			// down to zero.
			moneyCount = moneyCountTotal-moneyCount;
		}
		textCoin.text = "* "+moneyCount;

		time -= Time.deltaTime;
		// OnEnable zeroes time, so the first coin appears on the first frame, then one every 0.15
		// seconds until maxCoinCount. Each tick spawns one coin per enabled anchor.
		if( time < 0 && coinCount < maxCoinCount ){
			time = 0.15f;
			coinCount ++;
			if( isShowUpper ){
				ShowCoinX(true);
			}
			if( isShowLower ){
				ShowCoinX(false);
			}
		}
	}

	public void Init(bool isDismissSelf, int moneyTotal, float duration, bool isAdding, Transform transformUpper, Transform transformLower, bool isShowUpper, bool isShowLower){
		this.moneyCountTotal = moneyTotal;
		this.timeCoinLast = duration;
		this.isAdding = isAdding;
		this.transformUpper = transformUpper;
		this.transformLower = transformLower;
		this.isShowLower = isShowLower;
		this.isShowUpper = isShowUpper;
		this.totalTime = 0;

	}

	private void ShowCoinX(bool upper){
		GameObject coin = Instantiate(coinPrefab) as GameObject;
		coin.transform.parent = transform;
		coin.transform.rotation = Quaternion.identity;
		coin.transform.localScale = new Vector3(1.5f, 1.5f ,1f);

		TweenPosition tweenPos = coin.GetComponent<TweenPosition>();
		tweenPos.enabled = true;
		if( isAdding ){
			// When adding, coins fly from an anchor to 50 units left of this object; when paying,
			// they fly the other way.
			tweenPos.from = upper?transformUpper.localPosition:transformLower.localPosition;
			tweenPos.to = transform.localPosition-new Vector3(50,0,0);
		}else{
			tweenPos.to = upper?transformUpper.localPosition:transformLower.localPosition;
			tweenPos.from = transform.localPosition-new Vector3(50,0,0);
		}
		tweenPos.duration = 0.5f;
		tweenPos.ResetToBeginning();
		tweenPos.PlayForward();
		
		TweenAlpha tweenAlpha = coin.GetComponent<TweenAlpha>();
		tweenAlpha.enabled = true;
		// A 0.4 second delay plus a 0.1 second fade ends together with the 0.5 second move, and
		// then the finish callback removes the coin.
		tweenAlpha.duration = 0.1f;
		tweenAlpha.delay = 0.4f;
		tweenAlpha.ResetToBeginning();
		tweenAlpha.PlayForward();
		tweenAlpha.AddOnFinished(DisposeCoinX);

	}

	public void DisposeCoinX(){
		// UITweener.current is the tweener whose finish callback is running, so this destroys the
		// coin that owns that tween.
		Destroy(UITweener.current.gameObject);
	}

}
