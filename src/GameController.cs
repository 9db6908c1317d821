/*
 * Runs one archery match scene: it loads a level or online round into the player, target, scene
 * and HUD, turns touches, back keys and button clicks into game actions, and decides how a level
 * ends. Arrow flight follows the arrowState machine; ChangeState queues a state that the
 * CHANGESTATE coroutine applies one frame later, and each applied state refreshes the side buttons
 * through ShowEffectStatus. AddScore records each hit, queues star banners and schedules
 * CheckGameEnd, which chooses the game-over, buy or finish path. Update runs the online turn
 * timer, the score count-up and the automatic camera return. OnEnable calls LoadLevel, which uses
 * the playerAiming and tween references that Awake caches beforehand.
 */
using UnityEngine;
using System.Collections;

public partial class GameController : MonoBehaviour, InputDelegate, OnButtonClickListener
{
    /// <summary>
    /// Bow and magnifier prefabs. Awake gives these same arrays to both the male and the female
    /// equipment rigs, so both rigs index the same bows and magnifiers.
    /// </summary>
    public GameObject[] bowMaterials;
    public GameObject[] magnifyPrefabs;
    public Transform targetTransform;
    public Transform playerTransform;
    /// <summary>
    /// Current flight state. ChangeState and the CHANGESTATE coroutine move it through
    /// arrowChangeToState, while LoadLevel and StartVsOnlineRound set both fields directly when a
    /// level or round starts.
    /// </summary>
    public GameState arrowState;
    public TargetSetPosition targetSetPositionTarget;
    public PlayerAnimation playerAnimation;
	public UIWidget uiUpperNormal;
	public UIWidget uiUpperVSOnline;
	/// <summary>
	/// VS copies of the wind widgets; UpdateGameText copies the normal widgets' flip, background
	/// sprite and text onto them, so both headers always agree.
	/// </summary>
	public UISprite spriteAirSpeedVs;
	public UISprite spriteAirSpeedBackgroundVs;
	public UILabel textAirSpeedVs;
    public UISprite spriteAirSpeed;
    public UISprite spriteAirSpeedBackground;
    public UILabel textAirSpeed;
    public UILabel textArrowCount;
    public UILabel textScoreCurrent;
    public UILabel textScoreTotal;
    public GameObject textScoreSingleContainer;
	public UILabel textScoreVSContainer;
    public float speed = 1.0f;
    /// <summary>
    /// Seconds left in the current online turn. StartVsOnlineRound resets it to Var.TIME_VS_ONLINE,
    /// Update counts it down only while aiming and clamps it at zero, and ShowNoticeTips warns
    /// below 10.
    /// </summary>
    private float timeCountingDown = 0;
    public UILabel textEffectArrowCountTwo;
    /// <summary>
    /// Star kinds used as values in pendingStars and as indexes into starStrings; ShowNextStar uses
    /// the kind to choose which level target goes into the value label.
    /// </summary>
    private const int STAR_TYPE_9_RING = 0;
    private const int STAR_TYPE_10_RING = 1;
    private const int STAR_TYPE_HIT_BULLEYE = 2;
    private const int STAR_TYPE_SCORE = 3;
    private const int STAR_TYPE_MISS = 4;
    /// <summary>
    /// Banner titles, one per STAR_TYPE constant in the same order, so a new star kind needs its
    /// title at the matching index.
    /// </summary>
    private static string[] starStrings = {
        "More Than 9 Rings", 
        "More Than 10 Rings",
        "Hit The Bull's Eye",
        "Require Score",
		"Missed arrows less than"
    };
    public UILabel[] textGameBeginTip;
    public UILabel[] textGameBeginCount;
    /// <summary>
    /// Static flag flipped by the adjust-pause button. Being static, it is shared by every
    /// GameController and stays set when the scene reloads.
    /// </summary>
    public static bool timeStop = false;
    /// <summary>
    /// Whose shot is in progress, compared with Var.ID_SELF and Var.ID_OPPO. AddArrow, AddScore and
    /// Update use it to pick the arrow count and score total that change.
    /// </summary>
    private int playerCurrent = 0;
    /// <summary>
    /// Arrows left for self and opponent. Single, Reward and Gift load both from the level's
    /// arrowCount, VsOnline starts both at 5, and LoadLevel adds the arrow-package bonus to the
    /// first one only.
    /// </summary>
    private int arrowCountPlayer0  = 0;
    private int arrowCountPlayer1  = 0;
    /// <summary>
    /// Displayed score. Update moves it toward the real total at 20 points per second instead of
    /// jumping, and both players' displays share it.
    /// </summary>
    private float scoreCurrent = 0;
    private int scoreTotalPlayer0 = 0;
    private int scoreTotalPlayer1 = 0;
    public UIWidget panelGameBegin;
    public UIWidget panelGameOver;
    public UIWidget panelGamePaused;
    public UIWidget panelBuyCoins;
    public UIWidget panelPurchase;
	public Transform panelVSTurnOnline;
	public Transform panelVSOnlineGameOver;
	public Transform panelVSOnlineRematch;
	private UILabel textVSOnlineGameOverCoin;
    public MagnifyGlass magnifyGlass;
	public static DialogRate dialogRate;
    public DialogProfile dialogProfile;
    /// <summary>
    /// Which warning the shared dialog is showing. The OK and cancel handlers read it to decide
    /// what to buy, where to go or whether to leave the match.
    /// </summary>
    private int warnType = -1;
    public UIWidget dialogWarning;
    public UILabel warnText;
	public UILabel warnTextTips;
    public UILabel textTips;
    public UISprite arrowMaxSprite;
    public UILabel arrowMaxText;
    public UILabel tutorialText;
    public UISprite tutorialHand;
    public UITexture tutorialHandBg;
    /// <summary>
    /// Angle in degrees for the tutorial hand's circular motion; Update adds 3 each frame while the
    /// arrow is not idle, and LoadLevel resets it to 0.
    /// </summary>
    private float tutorialHandAngle = 0;
    private float tutorialHandTimer = 0;
    /// <summary>
    /// Gate for touches and most back-key handling. AddScore clears it after every scored shot and
    /// CheckGameEnd sets it again; in VsOnline, Update sets it from the turn owner and the
    /// countdown.
    /// </summary>
    private bool touchable = true;
    public GameObject buttonPause;
    private int sceneCurrentIndex = 0;
    public InputManager inputManager;
    private PlayerAiming playerAiming;
    /// <summary>
    /// Time scale saved on pause and restored on resume, because Update overwrites Time.timeScale
    /// with a near-zero value every paused frame.
    /// </summary>
    private float pausedTimeScale = 1;
    public bool paused = false;
    private float timer;
    /// <summary>
    /// Unscaled seconds the arrow stays in the Dead state before Update triggers the camera move
    /// back.
    /// </summary>
    private float timeDeadShow = 2.2f;
    /// <summary>
    /// Whether Update returns the camera after an arrow lands. OnEnable clears it for VsOnline;
    /// LoadLevel sets it again for the other modes.
    /// </summary>
    public bool autoMoveBack = true;
    public PlayerChangeEquiptment playerChangeEquipmentMale;
    public PlayerChangeEquiptment playerChangeEquipmentFemale;
    private EffectCloud sceneEffectCloud = null;
    public SoundManager soundManager;
    public ParticleManager particleManager;
    public GameObject panelSuggestArrow;
    public UILabel suggestArrowText;
    public GameObject suggestArrowButton;
    /// <summary>
    /// Cleared the first time Update hides the platform loading cover, so that call is made only
    /// once.
    /// </summary>
    private bool isFakeLoadingShowing = true;
    public GameObject panelScoreBoard;
    public GameObject buttonScoreBoard;
    public GameObject buttonPlayerMine;
    public GameObject buttonPlayerOppo;
    public GameObject buttonChat;
    public GameObject buttonPlayerOppoGameOver;
    public GameObject panelRight;
    public GameObject buttonNavigator;
    public GameObject buttonStabiliser;
    public GameObject[] buttonBuyArrows;
    public GameObject panelBuyArrow;
    public UILabel textInfo;
    public UILabel effectWindText;
    public GameObject effectWind;
    public GameObject effectStability;
    public GameObject effectNavigator;
    public GameObject effectShadow;
    public GameObject panelShowStarEffect;
    public GameObject panelTutorial;
    /// <summary>
    /// Coin multiplier for Reward and Gift levels, set to 10 or 1 in LoadLevel and read through
    /// GetRewardCoinScale.
    /// </summary>
    private int rewardCoinScale = 1;
    private int bowIndex = -1;
    /// <summary>
    /// Suggested arrow index per contest, read with contestType - 1 by GetSuggestArrowIndex;
    /// contest 1 suggests arrow 2 and contest 5 suggests arrow 9.
    /// </summary>
    private int[] suggestArrow = { 2, 4, 6, 8 , 9};
    private int suggestArrowIndex = 1;
    /// <summary>
    /// Per-level counters reset in LoadLevel. AddScore increments them, and the level's
    /// target9Count, target10Count, bullEyeCount and missCount are checked against them.
    /// </summary>
    private int count9Ring = 0;
    private int count10Ring = 0;
    private int countHitBullEye = 0;
    private int countMiss = 0;
    /// <summary>
    /// Shots left in Single mode, loaded from level.arrowCountMax. Each AddArrow call with a
    /// negative count lowers it by one, and at zero CheckGameEnd finishes the level.
    /// </summary>
    private int countTotalShoot = 0;
    /// <summary>
    /// Set by the first scored shot of a level. ShowEffectStatus uses it to lock the arrow-choice
    /// button once a special arrow has been shot.
    /// </summary>
    private bool isShooted = false;
    /// <summary>
    /// Rest position of the tutorial hand, captured in Awake; Update moves the hand in a circle
    /// relative to this point.
    /// </summary>
    private Vector3 tutorialHandPos;
	/// <summary>
	/// Slide tween of the shot-count widget; UpdateArrowMaxCount and UpdateArrowMaxCountX play it
	/// forward and then in reverse.
	/// </summary>
	private TweenPosition arrowMaxSpriteAction;
    public GameObject seagullEffect;

    public UILabel textMagnifyDistance;
    public UILabel textMagnifyDesp;
    public GameObject buttonAdjustPause;
    public GameObject buttonAdjustPre;
    public GameObject buttonAdjustNext;

    private int lastRawScore = -1;
    /// <summary>
    /// The single controller reference returned by Instance(), assigned in Awake.
    /// </summary>
    private static GameController _instance;

    /// <summary>
    /// Last coin count written into the game-over labels; Update rewrites those labels only when
    /// GameVar's value differs from it.
    /// </summary>
    private int userCoins = 0;
    /// <summary>
    /// Reset each level; CheckGameEnd offers the buy-arrows panel only while this is false and the
    /// score is still under target.
    /// </summary>
    private bool isPanelBuyShowed = false;
    /// <summary>
    /// Limits the buy-tutorial check in CHANGESTATE to the first Idle state after each LoadLevel.
    /// </summary>
    private bool isBuyTutorialShow = false;

	/// <summary>
	/// Passed to SetVsTarget for the computer opponent's shot and cleared after the shot that used
	/// it.
	/// </summary>
	private bool isOpponentFirstShoot = false;
	public Texture2D[] turnTexture;
	public Texture2D[] resultTexture;
	private UIButton buttonFreeVideo;

	public DialogPromote dialogPromote;

	/// <summary>
	/// Keeps the bow-range warning in CheckGameEnd to one showing per level.
	/// </summary>
	private bool isDialogDistanceWarnShow = false;

	/// <summary>
	/// Keeps the score star from being queued more than once per level.
	/// </summary>
	private bool starScoreShowed = false;
	/// <summary>
	/// Reset in LoadLevel; VsOnlineGameOver uses it to count losses, and the game-over shop button
	/// uses it to choose the arrow or bow tab.
	/// </summary>
	private bool isGameWin = false;
	
    /// <summary>
    /// Records a pause change. On pausing it saves the current time scale; on resuming it puts the
    /// saved scale back. A repeated call with the same value returns at once, so a second pause
    /// cannot save Update's near-zero scale over the real one.
    /// </summary>
    private void Pause(bool pause)
    {
        if (paused == pause)
        {
            return;
        }
        paused = pause;
        if (pause)
        {
            pausedTimeScale = Time.timeScale;
        }
        else
        {
            Time.timeScale = pausedTimeScale;
        }
    }

    /// <summary>
    /// Hides the tip label with all of its children.
    /// </summary>
    public void HideTips()
    {
        textTips.gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Shows the tip label in the given colour. ShowNoticeTips chooses the text, and entering
    /// StartTouching or Touching hides it again.
    /// </summary>
    public void ShowTips(string text, Color color)
    {
        textTips.gameObject.SetActiveRecursively(true);
        textTips.color = color;
        textTips.text = text;
    }

    /// <summary>
    /// Turns the seagull effect on for scenes flagged in Var.is_seagul_show and off for the others;
    /// an index outside 0 to MAX_SCENE_COUNT - 1 leaves the effect unchanged.
    /// </summary>
    public void ShowSeagullOrNot(int scene_index)
    {
        if (scene_index < 0 || scene_index >= Var.MAX_SCENE_COUNT) {
            return;
        }

        if (Var.is_seagul_show[scene_index]) {
            seagullEffect.SetActiveRecursively(true);
        } else {
            seagullEffect.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Returns the controller stored by the most recent Awake, or null before any controller has
    /// woken.
    /// </summary>
    public static GameController Instance()
    {
        return _instance;
    }

    /// <summary>
    /// Sets up everything that does not depend on the chosen mode: the singleton, the input
    /// registration, cached components, global tables and button wiring. Unity runs it before
    /// OnEnable, which depends on these references.
    /// </summary>
    void Awake()
    {
        _instance = this;
        // Registers this controller for the scene's touch and key events, which arrive in
        // HandleTouchEvent and the HandleKey methods.
        inputManager.AddGameSceneInputDelegate(this);
        playerAiming = playerTransform.GetComponent<PlayerAiming>();
        arrowMaxSpriteAction = arrowMaxSprite.GetComponent<TweenPosition>();
        // Looks up the coin label inside the VS game-over panel by child path; Update writes the
        // coin count into it while it is visible.
        textVSOnlineGameOverCoin = panelVSOnlineGameOver.Find("btCoin/Label").GetComponent<UILabel>();
        // Level tables and globals are loaded here, before OnEnable calls LoadLevel, which reads
        // GameVar and LevelLoader data.
        LevelLoader.LoadLevels();
        GlobalDefine.init();
        GameVar.init();
        GameHelper.getInstance().SetGameController(this);
        InitButtonIds();
        // Stores the hand's rest position before any frame moves it; the circular motion in Update
        // is computed from this point.
        tutorialHandPos = tutorialHand.transform.localPosition;
		Platform.HideFeatureView();
		// Both character rigs get the same bow and magnifier arrays, so an equip index means the
		// same item on either rig.
		playerChangeEquipmentMale.bows = bowMaterials;
        playerChangeEquipmentMale.magnifies = magnifyPrefabs;
        playerChangeEquipmentFemale.bows = bowMaterials;
        playerChangeEquipmentFemale.magnifies = magnifyPrefabs;
        soundManager = SingletonDontDestroy<SoundManager>.Instance;

		Debug.Log("GameController-Awakea");
		Platform.ShowFullScreenExitSmall();
    }

    /// <summary>
    /// Configures the HUD for the current mode each time the controller is enabled, then starts the
    /// level. VsOnline shows the VS header and scoreboard button and disables the automatic camera
    /// return; the other modes show the normal header.
    /// </summary>
    void OnEnable()
    {
        soundManager = SingletonDontDestroy<SoundManager>.Instance;
        if (GameVar.gameMode == GameMode.VsOnline)
        {
            uiUpperNormal.gameObject.SetActiveRecursively(false);
            uiUpperVSOnline.gameObject.SetActiveRecursively(true);
            buttonScoreBoard.SetActiveRecursively(true);
            panelScoreBoard.SetActiveRecursively(false);
            panelSuggestArrow.SetActiveRecursively(false);
            autoMoveBack = false;

            playerAiming.CheckChat0();
            playerAiming.CheckChat1();
        }
        else
        {
            uiUpperNormal.gameObject.SetActiveRecursively(true);
            uiUpperVSOnline.gameObject.SetActiveRecursively(false);
            buttonScoreBoard.SetActiveRecursively(false);
            panelScoreBoard.SetActiveRecursively(false);
            panelSuggestArrow.SetActiveRecursively(false);
            tutorialText.gameObject.SetActiveRecursively(false);
            textTips.gameObject.SetActiveRecursively(false);
        }
        // Tutorial widgets start hidden in every mode; LoadLevel turns the text back on for the
        // first level or a help-button tutorial.
        tutorialText.gameObject.SetActiveRecursively(false);
        tutorialHand.gameObject.SetActiveRecursively(false);
        tutorialHandBg.gameObject.SetActiveRecursively(false);
        touchable = true;
        // Tints the particles by the equipped particle item: -1 gives white, and items A, B and C
        // give red, blue and green. Any other value leaves the colours unchanged.
        if (particleManager != null && particleManager.gameObject.active)
        {
            int particle_look = GameVar.GetParticleEquip();
            if (particle_look == -1) {
                particleManager.SetColor(Color.white, Color.white, Color.white);
            }
            if (particle_look == Var.EQUIP_PARTICLE_A_INDEX) {
                particleManager.SetColor(Color.red, Color.red, Color.red);
            }
            if (particle_look == Var.EQUIP_PARTICLE_B_INDEX) {
                particleManager.SetColor(Color.blue, Color.blue, Color.blue);
            }
            if (particle_look == Var.EQUIP_PARTICLE_C_INDEX) {
                particleManager.SetColor(Color.green, Color.green, Color.green);
            }
        }
        // true makes LoadLevel fetch fresh level data instead of reusing GameVar.dataLevel.
        LoadLevel(true);
    }

    /// <summary>
    /// Per-frame work: pause enforcement, the one-off loading-cover hide, coin label refresh, the
    /// tutorial hand animation, the online turn timer, the score count-up and the automatic camera
    /// return after a shot.
    /// </summary>
    void Update()
    {
        if (paused)
        {
            // While paused the scale is forced close to zero every frame, so anything else that
            // changes Time.timeScale is overridden until Pause(false) puts the saved scale back.
            Time.timeScale = 0.00001f;
        }
        if (Input.GetKeyUp(KeyCode.X))
        {
            // Releasing X replays the stabiliser text effect.
            ShowTextEffect();
        }
        // Hide fake loading
        if (isFakeLoadingShowing && Time.frameCount > 100) {
            // 100 frames have passed, so the platform loading cover is removed and the flag is
            // cleared so this runs only once.
            Platform.HideFakeLoading();
            isFakeLoadingShowing = false;
        }

		// Update the coins in panelGameOver dialog
		if (panelGameOver.gameObject.active && userCoins != GameVar.GetUserCoins()) {
			// The three game-over variants (win, lose, reward) each have their own coin label, and
			// all three are updated together only when the coin count has changed.
			userCoins = GameVar.GetUserCoins();
			panelGameOver.transform.Find("panel/win/panelBuy/btcoin/Label").GetComponent<UILabel>().text = ""+userCoins;
			panelGameOver.transform.Find("panel/lose/panelBuy/btcoin/Label").GetComponent<UILabel>().text = ""+userCoins;
			panelGameOver.transform.Find("panel/reward/panelBuy/btcoin/Label").GetComponent<UILabel>().text = ""+userCoins;
		}
		// The tutorial hand blinks while the arrow is idle and moves in a circle with its
		// background shown during the other states.
		if (tutorialHand.gameObject.active) {
            if (arrowState == GameState.Idle) {
                // Dividing by the time scale turns scaled frame time back into real seconds, so
                // the blink keeps its pace when time is slowed.
                tutorialHandTimer += Time.deltaTime / Time.timeScale;
                // The inner sprite toggles every 0.2 real seconds, a full on-off blink every 0.4
                // seconds.
                if (tutorialHandTimer >= 0.2f) {
                    tutorialHandTimer = 0;
                    GameObject sprite = tutorialHand.transform.Find("Sprite").gameObject;
                    sprite.SetActiveRecursively(!sprite.active);
                }
                tutorialHandBg.gameObject.SetActiveRecursively(false);
            } else {
                // Offset is (30·sin a, -30 + 30·cos a): at 0° it is (0, 0), at 90° (30, -30), at
                // 180° (0, -60). This is a circle of radius 30 centred 30 units below the rest
                // point, one loop every 120 frames.
                tutorialHandAngle += 3;
                tutorialHand.transform.localPosition = new Vector3(tutorialHandPos.x + 30 * Mathf.Sin(tutorialHandAngle * Mathf.Deg2Rad), tutorialHandPos.y - 30 + 30 * Mathf.Cos(tutorialHandAngle* Mathf.Deg2Rad), tutorialHandPos.z);
                tutorialHandBg.gameObject.SetActiveRecursively(true);
            }
        }
        // Online turns are timed only while aiming (Idle, StartTouching, Touching); flight and
        // landing do not use up the countdown.
        if (GameVar.gameMode == GameMode.VsOnline)
        {			
            switch (arrowState)
            {
                case GameState.Idle:
                case GameState.StartTouching:
                case GameState.Touching:
                    // When the countdown passes zero it is pinned at 0 and touches stop for both
                    // sides; before that only the player whose turn it is can touch.
                    timeCountingDown -= Time.deltaTime;
                    if (timeCountingDown < 0)
                    {
                        timeCountingDown = 0;
                        touchable = false;
                    }
                    else {
						touchable = (playerCurrent == Var.ID_SELF);
                    }
                    // Called every aiming frame so the "Hurry Up!!!" tip appears as soon as fewer
                    // than 10 seconds remain on the player's own turn.
                    ShowNoticeTips();
                    break;
            }
			// Keeps the VS game-over coin label current while that panel is shown, for example
			// after a purchase.
			if (textVSOnlineGameOverCoin.gameObject.active) {
				textVSOnlineGameOverCoin.text = "" + GameVar.GetUserCoins();
			}            
        }
		// Update the animation of total score
        if (GameVar.gameMode == GameMode.Single || playerCurrent == Var.ID_SELF)
        {
            // Counts up at 20 points per second: going from 0 to a total of 30 takes 1.5 seconds.
            // Once the value reaches or passes the total it is pinned there, so a lower total
            // snaps down at once.
            if (scoreCurrent < scoreTotalPlayer0)
            {
                scoreCurrent += 20.0f * Time.deltaTime;
            }
            else
            {
                scoreCurrent = scoreTotalPlayer0;
            }
			// Reward and Gift show their score in the VS container with a "*" suffix, matching
			// LoadLevel, which hides the Single score container for those modes.
			if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
				textScoreVSContainer.text = "" + (int)scoreCurrent + "*";
			}else {
				textScoreCurrent.text = "" + (int)scoreCurrent;
			}
			            
            // Recovery the camera if the arrow falls
            if (!isGameOver && arrowState == GameState.Dead && autoMoveBack && !HasPanelActive())
            {
                // The timer is zeroed when CHANGESTATE enters Dead and counts real seconds. After
                // timeDeadShow (2.2 s) ChangeState is called; because ChangeState ignores a state
                // that is already pending, later frames do not queue it again.
                timer += Time.deltaTime / Time.timeScale;
                if (timer > timeDeadShow)
                {
                    ChangeState(GameState.CameraMoveBack);
                }
            }
        }
        else
        {
            // The opponent's total shares the same displayed counter, so after a turn change it
            // counts up from the previous player's value, or drops straight to the new total if
            // that value is higher.
            if (scoreCurrent < scoreTotalPlayer1)
            {
                scoreCurrent += 20.0f * Time.deltaTime;
            }
            else
            {
                scoreCurrent = scoreTotalPlayer1;
            }
			textScoreVSContainer.text = "" + (int)scoreCurrent;
        }
    }

    /// <summary>
    /// Player touch the screen 
    /// </summary>
    /// <returns></returns>
    public bool HandleTouchEvent()
    {
        // Touches reach the aimer only when it exists, touching is allowed and no blocking panel
        // is open; true is returned in every case.
        if (playerAiming == null || !touchable || HasPanelActive())
        {
            return true;
        }
        playerAiming.HandleTouchEvent();
        return true;
    }

    /// <summary>
    /// Player press the keyboard
    /// </summary>
    /// <param name="keyCode"></param>
    /// <returns></returns>
    public bool HandleKeyDownEvent(KeyCode keyCode)
    {
        // Key-down events cause no action; every key gives true.
        return true;
    }

    /// <summary>
    /// Player press the keyboard
    /// </summary>
    /// <param name="keyCode"></param>
    /// <returns></returns>
    public bool HandleKeyEvent(KeyCode keyCode)
    {
        // Held-key events cause no action; every key gives true.
        return true;
    }

    /// <summary>
    /// Player press the keyboard
    /// </summary>
    /// <param name="keyCode"></param>
    /// <returns></returns>
    public bool HandleKeyUpEvent(KeyCode keyCode)
    {
        // VsOnline handles back first: it leaves from the game-over panel, closes an open profile,
        // or otherwise opens the offline warning, whose OK leaves the match. Closing the profile
        // does not return, so the checks below still run.
        if (GameVar.gameMode == GameMode.VsOnline)
        {
            if (panelVSOnlineGameOver.gameObject.active)
            {
                OnButtonClick((int)ButtonIds.BUTTON_VSONLINE_BACK);
            } 
            else if (dialogProfile.gameObject.active) {
                ShowPanel(Panels.PANEL_DIALOG_PROFILE, false);
            }
            else if (!dialogWarning.gameObject.active)
            {
                warnType = WARN_TYPE_OFFLINE;
                ShowPanel(Panels.PANEL_WARNING, true);
                return true;
            }
        }
        // While touching is blocked, or an arrow is in flight, the key does nothing and false is
        // returned.
        if (!touchable)
        {
            return false;
        }
        if (arrowState == GameState.Flying)
        {
            return false;
        }
		// The buy tutorial panel swallows the key without closing.
		if (panelTutorial.active) {
			return true;
		}
		// A rate dialog is dismissed and its static reference cleared, so HasPanelActive stops
		// treating it as open.
		if (dialogRate != null) {
			GameHelper.DismissDialog(dialogRate.gameObject, true);
			dialogRate = null;
			return true;
		}
		// The promote dialog is dismissed too, but without returning, so the same key can also
		// close or open one of the panels checked below.
		if(dialogPromote != null) {
			GameHelper.DismissDialog(dialogPromote.gameObject, true);
			dialogPromote = null;
		}
        // From here the first open panel in this order handles the key: buy coins (treated as
        // cancel, which leads to game over), pause, game begin, profile, game over (ignored),
        // purchase, warning (ignored).
        if (panelBuyCoins.gameObject.active)
        {
            OnButtonClick((int)ButtonIds.BUTTON_BUYCOINS_CANCEL);
            return true;
        }
        if (panelGamePaused.gameObject.active)
        {
            ShowPanel(Panels.PANEL_GAME_PAUSED, false);
            return true;
        }
        if (panelGameBegin.gameObject.active)
        {
            ShowPanel(Panels.PANEL_GAME_BEGIN, false);
            return true;
        }
        if (dialogProfile.gameObject.active)
        {
            ShowPanel(Panels.PANEL_DIALOG_PROFILE, false);
            return true;
        }
        if (panelGameOver.gameObject.active)
        {
            return true;
        }
        if (panelPurchase.gameObject.active)
        {
            ShowPanel(Panels.PANEL_PURCHASE, false);
            return true;
        }
        if (dialogWarning.gameObject.active)
        {
            return true;
        }
        // With nothing open, back opens the pause panel under the same conditions as the pause
        // button: not already paused and the arrow not flying, landed or returning.
        if (!paused && !panelGamePaused.gameObject.active && arrowState != GameState.Flying && arrowState != GameState.Dead && arrowState != GameState.CameraMoveBack)
        {
            ShowPanel(Panels.PANEL_GAME_PAUSED, true);
            return true;
        }
        return false;
    }

    public bool IsActive()
    {
        return this.gameObject.active;
    }

    public int GetRewardCoinScale()
    {
        return rewardCoinScale;
    }

    /// <summary>
    /// Puts the bow and the current magnifier on both character rigs, hides the female rig's glass
    /// and centres the magnifier view on the male rig's glass.
    /// </summary>
    private void ChangeBow(int bowIndex)
    {
        if (bowIndex == this.bowIndex) {
            return;
        }
        int magnifyIndex = GameVar.GetMagnifyIndex();
        playerChangeEquipmentFemale.ChangeBow(bowIndex, magnifyIndex);
        playerChangeEquipmentMale.ChangeBow(bowIndex, magnifyIndex);
        playerChangeEquipmentFemale.DisableGlass();
        magnifyGlass.SetMagnifierCenter(playerChangeEquipmentMale.magnifyGlass);
    }

    /// <summary>
    /// Resets per-level state and starts the level for the current mode. loadLevelData true fetches
    /// the level from LevelLoader; false reuses GameVar.dataLevel, which the retry buttons use.
    /// Each mode sets arrow counts, score totals, target positions and the starting state, then
    /// shared steps add the arrow-package bonus, refresh text, choose the scene and set the
    /// magnifier distance.
    /// </summary>
    public void LoadLevel(bool loadLevelData)
    {
        // Online panels and the magnifier camera are hidden first; later steps (StartVsOnlineRound
        // or a state change) turn the camera back on where needed.
        panelVSOnlineGameOver.gameObject.SetActiveRecursively(false);
        panelVSOnlineRematch.gameObject.SetActiveRecursively(false);
        magnifyGlass.SetCameraVisible(false);
        int sceneIndex = -1;
        isGameWin = false;
        isShooted = false;
        isBuyTutorialShow = false;
        isPanelBuyShowed = false;
        isDialogDistanceWarnShow = false;
        tutorialText.gameObject.SetActiveRecursively(false);
        tutorialHand.gameObject.SetActiveRecursively(false);
        tutorialHandAngle = 0;
        count10Ring = 0;
        count9Ring = 0;
        countMiss = 0;
        countHitBullEye = 0;
        countTotalShoot = 0;
        pendingTop = 0;
        starScoreShowed = false;
        panelShowStarEffect.SetActiveRecursively(false);
        panelTutorial.SetActiveRecursively(false);
        isGameOver = false;
        // The equipped bow from GameVar goes to both the rigs and the aimer; StartVsOnlineRound
        // later replaces it with the current shooter's bow.
        ChangeBow(GameVar.GetBowEquipIndex());
        playerAiming.ChangeBowIndex(GameVar.GetBowEquipIndex());
        // Offline modes choose the score widget: Single shows the shot-count sprite and single
        // score container, while Reward and Gift show the VS score container.
        if (GameVar.gameMode != GameMode.VsOnline) {
            if (GameVar.gameMode == GameMode.Single) {
                arrowMaxSprite.gameObject.SetActiveRecursively(true);
                textScoreSingleContainer.SetActiveRecursively(true);
				textScoreVSContainer.gameObject.SetActiveRecursively(false);
            }
            else
            {
                arrowMaxSprite.gameObject.SetActiveRecursively(false);
                textScoreSingleContainer.SetActiveRecursively(false);
				textScoreVSContainer.gameObject.SetActiveRecursively(true);
            }
            autoMoveBack = true;
        }
        if (GameVar.gameMode == GameMode.Single)
        {
            // The level is written back to GameVar.dataLevel so ShowNoticeTips, AddScore,
            // CheckGameEnd and ShowNextStar read the same targets.
            DataLevel level = loadLevelData ? LevelLoader.getLevel(GameVar.levelBig, GameVar.levelSmall):GameVar.dataLevel;
            GameVar.dataLevel = level;
            LogUtils.w("load level big: " + GameVar.levelBig + " small:" + GameVar.levelSmall + "  " + level.arrowCount + "  " +level.arrowCountMax);
		
            arrowCountPlayer0 = level.arrowCount;
            arrowCountPlayer1 = level.arrowCount;
            // Single mode has two limits: arrowCount arrows in hand, which hits can refill, and
            // arrowCountMax shots in total, which only goes down.
            countTotalShoot = level.arrowCountMax;
            scoreCurrent = 0;
            scoreTotalPlayer0 = 0;
            targetSetPositionTarget.InitPositions();
            // Both the current and pending state are set directly, skipping ChangeState, so no
            // state left queued from a previous attempt is applied.
            arrowState = GameState.Prepare;
            arrowChangeToState = GameState.Prepare;
            playerAiming.Init();
            // && binds before ||: the tutorial runs when it was started from the help button and
            // not yet shown, or on level 0-0 in any case. Otherwise the game-begin panel opens.
            if (GameHelper.isTutorialFromHelpButton && !GameHelper.isTutorialShowed || (GameVar.levelBig == 0 && GameVar.levelSmall == 0))
            {
                tutorialText.gameObject.SetActiveRecursively(true);
                tutorialText.text = Var.tutorialText[0];
                tutorialText.MakePixelPerfect();
            }
            else
            {
				ShowPanel(Panels.PANEL_GAME_BEGIN, true);
            }
            sceneIndex = GameVar.levelBig;
        }
        else if (GameVar.gameMode == GameMode.Gift)
        {
            LogUtils.w("load level big: " + GameVar.levelBig + " small:" + GameVar.levelSmall);
            DataLevel level = loadLevelData?LevelLoader.getLevel(GameVar.levelBig, GameVar.levelSmall):GameVar.dataLevel;
            GameVar.dataLevel = level;
            arrowCountPlayer0 = level.arrowCount;
            arrowCountPlayer1 = level.arrowCount;
            scoreCurrent = 0;
            scoreTotalPlayer0 = 0;
            // InitPositions returns the number of balloons placed, and CheckGameEnd ends a Reward
            // or Gift level when the aimer's count reaches zero.
            playerAiming.SetBalloonCount(targetSetPositionTarget.InitPositions());
            arrowState = GameState.Prepare;
            arrowChangeToState = GameState.Prepare;
            playerAiming.Init();
            sceneIndex = GameVar.levelBig;
            // Whole days from DateTime's zero point in local time. If today's number is greater
            // than the day stored for this level (index levelBig * MAX_LEVEL_SMALL_COUNT +
            // levelSmall), coins are multiplied by 10; on the stored day or earlier the multiplier
            // is 1.
            int now_day = (int)(System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay);
            if (now_day > GameVar.GetRewardLevelTime(GameVar.levelBig * Var.MAX_LEVEL_SMALL_COUNT + GameVar.levelSmall) ) {
                rewardCoinScale = 10;
            } else {
                rewardCoinScale = 1;
            }
            ShowNoticeTips();
        }
        else if (GameVar.gameMode == GameMode.Reward)
        { 
            // Same setup as Gift: level data, balloons from InitPositions and the same daily 10x
            // or 1x coin multiplier.
            LogUtils.w("load level big: " + GameVar.levelBig + " small:" + GameVar.levelSmall);
            DataLevel level = loadLevelData?LevelLoader.getLevel(GameVar.levelBig, GameVar.levelSmall):GameVar.dataLevel;
            GameVar.dataLevel = level;
            arrowCountPlayer0 = level.arrowCount;
            arrowCountPlayer1 = level.arrowCount;
            scoreCurrent = 0;
            scoreTotalPlayer0 = 0;
            playerAiming.SetBalloonCount(targetSetPositionTarget.InitPositions());
            arrowState = GameState.Prepare;
            arrowChangeToState = GameState.Prepare;
            playerAiming.Init();
            sceneIndex = GameVar.levelBig;
            int now_day = (int)(System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay);
            if (now_day > GameVar.GetRewardLevelTime(GameVar.levelBig * Var.MAX_LEVEL_SMALL_COUNT + GameVar.levelSmall) )
            {
                rewardCoinScale = 10;
            }
            else
            {
                rewardCoinScale = 1;
            }
            ShowNoticeTips();
        }
        // vs online conversation model
        else if (GameVar.gameMode == GameMode.VsOnline)
        {
            // An online match gives each side 5 arrows; contestType picks the scene, with contest
            // 1 using scene index 0.
            arrowCountPlayer0 = 5;
            arrowCountPlayer1 = 5;
            scoreCurrent = 0;
            scoreTotalPlayer0 = 0;
            scoreTotalPlayer1 = 0;
            sceneIndex = GameVar.contestType - 1;
            StartVsOnlineRound();
        }
        UpdateArrowMaxCount(false);
        ResetAirSpeed();
		// The arrow-package bonus goes only to the local player's count and is added after the
		// mode setup, so it stacks on the level's arrowCount.
		int arrow_recovery_count = GameVar.GetPartsStatus(Var.EQUIP_ARROW_PACKAGE_INDEX);
		arrowCountPlayer0 += arrow_recovery_count;
        // Text is refreshed after the bonus so the arrow label shows the total including it.
        UpdateGameText();
        SceneManager.Instance().SetScene(sceneIndex);
        // The index is read back from SceneManager instead of reusing sceneIndex, and this value
        // drives the seagulls and the play count recorded when leaving an online match.
        sceneCurrentIndex = SceneManager.Instance().GetSceneIndex();
        ShowSeagullOrNot(sceneCurrentIndex);
        // Navigator and stabiliser are unequipped at the start of every level and must be equipped
        // again.
        playerAiming.SetHasEquipStabilizer(false);
        playerAiming.SetHasEquipNavigator(false);
        ShowEffectStatus();
        sceneEffectCloud = SceneManager.Instance().GetEffectCloud();
        // The magnifier distance comes from the target depth and the magnifier index, and
        // UpdateAdjustMagnify shows it; the adjust buttons then move it in steps of 0.1.
        magnifyGlass.magDis = Var.GetMagnifyScale(targetSetPositionTarget.targetPositionZ, GameVar.GetMagnifyIndex());
        UpdateAdjustMagnify();
    }

    public bool IsMyTurn()
    {
        return playerCurrent == Var.ID_SELF;
    }
    
    /// <summary>
    /// Starts one online turn. The shooter comes from GameVar.isMyTurn; the method resets targets,
    /// timer and aimer, equips the shooter's bow (and, for the local player, the chosen arrow),
    /// shows the VS turn panel and, after the first round, the scoreboard and possibly an arrow
    /// suggestion.
    /// </summary>
    public void StartVsOnlineRound()
    {
        playerCurrent = GameVar.isMyTurn?Var.ID_SELF:Var.ID_OPPO;
		// Only the local player's turn accepts touches; Update keeps this in step with the
		// countdown afterwards.
		touchable = (GameVar.isMyTurn);        
        targetSetPositionTarget.InitPositions();
        arrowState = GameState.Idle;
        arrowChangeToState = GameState.Idle;
        timeCountingDown = Var.TIME_VS_ONLINE;
        playerAiming.Init();
        HideTips();        
        // The opponent's bow comes from ItemManager so the shot looks like theirs; the arrow is
        // changed only for the local player.
        if (playerCurrent == Var.ID_SELF) {
            ChangeBow(ItemManager.Instance().GetBowIndex(Var.ID_SELF));
            playerAiming.ChangeArrowIndex(GameVar.GetArrowIndex());
        } else {
            ChangeBow(ItemManager.Instance().GetBowIndex(Var.ID_OPPO));
        }
        ResetAirSpeed();
        ShowEffectStatus();
        targetSetPositionTarget.InitPositions();
        magnifyGlass.magDis = Var.GetMagnifyScale(targetSetPositionTarget.targetPositionZ, GameVar.GetMagnifyIndex());
        ShowPanel(Panels.PANEL_VS_ONLINE, true);

        // During the opponent's turn, from round 1 up to round 8, the suggestion shows when this
        // match has had no bull's eye and the equipped arrow index is below the contest's
        // suggested one. Example: contest 2 suggests arrow 4, so a player using arrow 1 sees it.
        if (GameVar.roundIndex != 0)
        {
			ShowScoreBoard(true);
            if (playerCurrent == Var.ID_OPPO)
            {
                suggestArrowIndex = GetSuggestArrowIndex();
                if (countHitBullEye == 0 && GameVar.GetArrowIndex() < suggestArrowIndex && GameVar.roundIndex < 9)
                {
                    // Sprite names are built from the arrow index, the same pattern
                    // ShowEffectStatus uses for the arrow button.
                    suggestArrowButton.GetComponent<UISprite>().spriteName = "youxineij" + suggestArrowIndex;
                    suggestArrowButton.GetComponent<UIButton>().normalSprite = "youxineij" + suggestArrowIndex;
                    // Clicking the suggestion acts like the matching arrow button,
                    // BUTTON_BUYARROW0 + index, so it equips an owned arrow or offers to buy it.
                    GameHelper.InitButtonClickListener(suggestArrowButton, ButtonIds.BUTTON_BUYARROW0 + suggestArrowIndex, this);
                    suggestArrowText.text = "Try better arrows.\n Win higher records.";
                    panelSuggestArrow.SetActiveRecursively(true);
                }
                else
                {
                    panelSuggestArrow.SetActiveRecursively(false);
                }
            }
            else
            {
                panelSuggestArrow.SetActiveRecursively(false);
            }
        }
        else
        {
            panelSuggestArrow.SetActiveRecursively(false);
        }

        // The magnifier camera is shown only on the local player's turn.
        if (GameVar.gameMode == GameMode.VsOnline && !GameVar.isMyTurn) {
            // do nothing
        } else {
            magnifyGlass.SetCameraVisible(true);
        }
    }

    /// <summary>
    /// Maps contestType to a suggested arrow index: contest 1 gives suggestArrow[0] = 2. A contest
    /// below 1 or beyond the table gives 0.
    /// </summary>
    private int GetSuggestArrowIndex()
    {
        int contestIndex = GameVar.contestType - 1;
        if (contestIndex < 0 || contestIndex >= suggestArrow.Length)
        {
            return 0;
        }
        return suggestArrow[contestIndex];
    }

    /// <summary>
    /// Refreshes the wind label, the effect icons and the right-hand equip buttons for the current
    /// state. Prepare and Idle rebuild the buttons from ownership and equip status; StartTouching
    /// and Touching hide the buttons and show only the active effects. Other states leave the
    /// widgets as they are.
    /// </summary>
    private void ShowEffectStatus()
    {
        int arrowIndex = GameVar.GetArrowIndex();
        // Arrow 0 shows no wind indicator; other arrows show their value from Var.arrowStability.
        if (arrowIndex == 0)
        {
            effectWind.SetActiveRecursively(false);
        }
        else
        {
            effectWind.SetActiveRecursively(true);
            effectWindText.text = "" + Var.arrowStability[arrowIndex];
        }
        switch (arrowState)
        {
            case GameState.Prepare:
            case GameState.Idle:
			    // On the opponent's online turn all equip widgets are hidden so the local player
			    // cannot change gear.
			    if (GameVar.gameMode == GameMode.VsOnline && !GameVar.isMyTurn) {
                    effectNavigator.SetActiveRecursively(false);
                    effectStability.SetActiveRecursively(false);
                    panelBuyArrow.SetActiveRecursively(false);
                    panelRight.SetActiveRecursively(false);
                } else {
                    effectNavigator.SetActiveRecursively(false);
                    effectStability.SetActiveRecursively(false);
                    panelBuyArrow.SetActiveRecursively(false);
                    panelRight.SetActiveRecursively(true);
                    // The arrow button stays usable until a shot has been scored with a special
                    // arrow; after that it is greyed and disabled for the rest of the level. With
                    // arrow 0 it never locks.
                    if (!isShooted || arrowIndex == 0)
                    {
                        buttonBuyArrows[0].SetActiveRecursively(true);
                        buttonBuyArrows[0].GetComponent<UISprite>().color = Color.white;
                        buttonBuyArrows[0].GetComponent<UIButton>().enabled = true;
                        buttonBuyArrows[0].transform.Find("add").GetComponent<UISprite>().color = Color.white;
                    }
                    else
                    {
                        buttonBuyArrows[0].SetActiveRecursively(true);
                        buttonBuyArrows[0].GetComponent<UIButton>().enabled = false;
                        buttonBuyArrows[0].GetComponent<UISprite>().color = Color.gray;
                        buttonBuyArrows[0].transform.Find("add").GetComponent<UISprite>().color = Color.gray;
                    }
                    // Arrow 0 has no own icon and borrows sprite 1.
                    int spriteIndex = arrowIndex == 0 ? 1 : arrowIndex;
                    buttonBuyArrows[0].GetComponent<UISprite>().spriteName = "youxineij" + spriteIndex;
                    buttonBuyArrows[0].GetComponent<UIButton>().normalSprite = "youxineij" + spriteIndex;
                    // When the navigator is not equipped its button offers it, showing "light" if
                    // owned or "add" if it must be bought. Once equipped its effect icon shows and
                    // the button is greyed.
                    if (!playerAiming.HasEquipNavigator())
                    {
                        if (GameVar.GetPartsStatus(Var.EQUIP_NAVIGATOR_INDEX) >= 1)
                        {
                            buttonNavigator.transform.Find("add").gameObject.SetActiveRecursively(false);
                            buttonNavigator.transform.Find("light").gameObject.SetActiveRecursively(true);
                        }
                        else
                        {
                            buttonNavigator.transform.Find("add").gameObject.SetActiveRecursively(true);
                            buttonNavigator.transform.Find("light").gameObject.SetActiveRecursively(false);
                        }
                        buttonNavigator.GetComponent<UIButton>().enabled = true;
                        buttonNavigator.GetComponent<UISprite>().color = Color.white;
                        buttonNavigator.transform.Find("add").GetComponent<UISprite>().color = Color.white;
                    }
                    else
                    {
                        effectNavigator.SetActiveRecursively(true);
                        buttonNavigator.GetComponent<UISprite>().color = Color.gray;
                        buttonNavigator.transform.Find("add").GetComponent<UISprite>().color = Color.gray;
                        buttonNavigator.transform.Find("light").gameObject.active = false;
                    }
                    // Same rule for the stabiliser, except that when equipped its button is also
                    // disabled.
                    if (!playerAiming.HasEquipStabilizer())
                    {
                        if (GameVar.GetPartsStatus(Var.EQUIP_STABILITY_INDEX) >= 1)
                        {
                            buttonStabiliser.transform.Find("add").gameObject.SetActiveRecursively(false);
                            buttonStabiliser.transform.Find("light").gameObject.SetActiveRecursively(true);
                        }
                        else
                        {
                            buttonStabiliser.transform.Find("add").gameObject.SetActiveRecursively(true);
                            buttonStabiliser.transform.Find("light").gameObject.SetActiveRecursively(false);
                        }
                        buttonStabiliser.GetComponent<UIButton>().enabled = true;
                        buttonStabiliser.GetComponent<UISprite>().color = Color.white;
                        buttonStabiliser.transform.Find("add").GetComponent<UISprite>().color = Color.white;
                    }
                    else
                    {
                        effectStability.SetActiveRecursively(true);
                        buttonStabiliser.GetComponent<UIButton>().enabled = false;
                        buttonStabiliser.GetComponent<UISprite>().color = Color.gray;
                        buttonStabiliser.transform.Find("add").GetComponent<UISprite>().color = Color.gray;
                        buttonStabiliser.transform.Find("light").gameObject.active = false;
                    }
                    // Reward and Gift hide the whole right panel after it was set up; VsOnline
                    // keeps it but enables the navigator button only when GameVar.bulleye_enabled
                    // is set.
                    if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
                        panelRight.SetActiveRecursively(false);
                    } else if (GameVar.gameMode == GameMode.VsOnline) {
                        LogUtils.w("shit:: " + GameVar.bulleye_enabled);
                        UIButton buttonBulleye = buttonNavigator.GetComponent<UIButton>();
                        buttonBulleye.isEnabled = GameVar.bulleye_enabled;
                        buttonBulleye.state = GameVar.bulleye_enabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
                        buttonNavigator.transform.Find("add").GetComponent<UISprite>().color = Color.gray;
                    }
                }
                break;
            // While aiming, only the effect icons of equipped parts show, and the buy panels are
            // hidden so they cannot be tapped mid-draw.
            case GameState.StartTouching:
            case GameState.Touching:
                if (playerAiming.HasEquipNavigator())
                {
                    effectNavigator.SetActiveRecursively(true);
                }
                else
                {
                    effectNavigator.SetActiveRecursively(false);
                }
                if (playerAiming.HasEquipStabilizer())
                {
                    effectStability.SetActiveRecursively(true);
                }
                else
                {
                    effectStability.SetActiveRecursively(false);
                }
                panelRight.SetActiveRecursively(false);
                panelBuyArrow.SetActiveRecursively(false);
                break;
        }
    }

    /// <summary>
    /// Second half of the shot-count animation, invoked after the forward slide: writes the new
    /// count and plays the slide in reverse, bringing the widget back with the new number.
    /// </summary>
    private void UpdateArrowMaxCountX()
    {
        arrowMaxText.text = "" + countTotalShoot;
        arrowMaxSpriteAction.enabled = true;
        arrowMaxSpriteAction.PlayReverse();
        arrowMaxSpriteAction.ResetToBeginning();
        arrowMaxSpriteAction.PlayReverse();
    }

    /// <summary>
    /// With showAction the widget slides away and UpdateArrowMaxCountX writes the new count once
    /// the slide ends; without it the tween stops, the text updates and the widget snaps to its
    /// resting position.
    /// </summary>
    private void UpdateArrowMaxCount(bool showAction)
    {
        if (showAction)
        {
            arrowMaxSpriteAction.enabled = true;
            // Play, reset, play restarts the tween from its start position going forward, even if
            // it was still running from an earlier shot.
            arrowMaxSpriteAction.PlayForward();
            arrowMaxSpriteAction.ResetToBeginning();
            arrowMaxSpriteAction.PlayForward();
            // Invoke calls by method name, so renaming UpdateArrowMaxCountX breaks this call.
            base.Invoke("UpdateArrowMaxCountX", arrowMaxSpriteAction.duration);
        }
        else
        {
            arrowMaxSpriteAction.enabled = false;
            arrowMaxText.text = "" + countTotalShoot;
            arrowMaxSprite.transform.localPosition = new Vector3(137, -1, 0);
        }
    }

    /// <summary>
    /// Writes the wind and arrow-count HUD from GameVar.airSpeed and arrowCountPlayer0, and in
    /// Single mode the target score.
    /// </summary>
    private void UpdateGameText()
    {
        // Only a positive speed leaves the arrow unflipped; zero and negative speeds flip it
        // horizontally.
        if (GameVar.airSpeed > 0)
        {
            spriteAirSpeed.flip = UISprite.Flip.Nothing;
        }
        else
        {
            spriteAirSpeed.flip = UISprite.Flip.Horizontally;
        }
        // Background sprite by wind strength: under 1, under 2, under 3, and 3 or more. Example:
        // -2.3 gives a flipped arrow on "landi2" with the text from Utils.GetFloatString.
        float absAirSpeed = Mathf.Abs(GameVar.airSpeed);
        if (absAirSpeed < 1.0f)
        {
            spriteAirSpeedBackground.spriteName = "landi0";
        }
        else if (absAirSpeed < 2.0f)
        {
            spriteAirSpeedBackground.spriteName = "landi1";
        }
        else if (absAirSpeed < 3.0f)
        {
            spriteAirSpeedBackground.spriteName = "landi2";
        }
        else
        {
            spriteAirSpeedBackground.spriteName = "landi3";
        }
        textAirSpeed.text = Utils.GetFloatString(GameVar.airSpeed);

		spriteAirSpeedVs.flip = spriteAirSpeed.flip;
		spriteAirSpeedBackgroundVs.spriteName = spriteAirSpeedBackground.spriteName;
		textAirSpeedVs.text = textAirSpeed.text;

        // Both branches show the local player's arrows; only Single also shows the level's target
        // score.
        if (GameVar.gameMode == GameMode.Single)
        {
            textArrowCount.text = "" + arrowCountPlayer0;
            textScoreTotal.text = "" + GameVar.dataLevel.scoreTarget;
        }
        else
        {
            textArrowCount.text = "" + arrowCountPlayer0;
        }
    }

    /// <summary>
    /// Called when the VS turn panel has finished hiding. In VsOnline it blocks touches on the
    /// opponent's turn and hides the scoreboard. In the local versus mode it returns on the
    /// player's turn and otherwise plays one computer shot.
    /// </summary>
    public void PanelVSDismissOnFinish()
    {
        if (GameVar.gameMode == GameMode.VsOnline)
        {
			if(playerCurrent == Var.ID_OPPO) {
                touchable = false;
            }
			ShowScoreBoard(false);
            return;
        }
        if (playerCurrent == Var.ID_SELF)
        {
            return;
        }
        // The computer's turn takes one arrow and aims from the difficulty table, and touches stay
        // blocked meanwhile.
        touchable = false;
        if (arrowCountPlayer1 > 0)
        {
            arrowCountPlayer1--;
            ResetAirSpeed();
            int difficulty = GameVar.DifficultyGet();
            string minText = "", maxText = "";
            for (int i = 0; i < 5; i++)
            {
                minText += LevelLoader.VsMin[difficulty, i] + "  ";
            }
            for (int i = 0; i < 5; i++)
            {
                maxText += LevelLoader.VsMax[difficulty, i] + "  ";
            }
            // The table column is 4 minus the remaining arrows after the decrement: with 5 arrows
            // the first shot uses column 0 and the last column 4. Shot quality is a random value
            // between that column's min and max.
            float shotQuality = UnityEngine.Random.Range(LevelLoader.VsMin[difficulty, 4 - arrowCountPlayer1], LevelLoader.VsMax[difficulty, 4 - arrowCountPlayer1]);
            // Better quality lands nearer the centre: quality 10 gives offset 0, quality 7 gives
            // 0.06 × 3 = 0.18.
            float targetRatio = 0.06f * (10 - shotQuality);
            // The random angle goes straight into Mathf.Cos and Mathf.Sin, so the aim offset lies
            // on a circle of radius targetRatio around the centre.
            float targetDirection = UnityEngine.Random.value * 360;
            playerAiming.SetVsTarget(isOpponentFirstShoot, new Vector3(targetRatio * Mathf.Cos(targetDirection), targetRatio * Mathf.Sin(targetDirection), 0));
        }
        
        // The text is refreshed on every call, even when the computer had no arrow left.
        UpdateGameText();
        if (isOpponentFirstShoot)
        {
            isOpponentFirstShoot = false;
        }
    }

    /// <summary>
    /// True when the target is more than one unit beyond the equipped bow's range: with range 30, a
    /// target at z 31.5 is reachable and one at z 32 is not.
    /// </summary>
    private bool IsDistanceNotEnough()
    {
        if (Var.bowDistance[GameVar.GetBowEquipIndex()] + 1 < targetTransform.position.z)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shows at most one tip, in priority order: the wind notice (once ever, remembered in
    /// GameVar), the moving-target notice (once ever, Single levels with targetType 1), the
    /// bow-range warning, then the online hurry tip.
    /// </summary>
    private void ShowNoticeTips()
    {
        bool hadTips = false;
        if (GameVar.airSpeed != 0 && !GameVar.IsNoticeWindShow())
        {
            ShowTips("This stage has joined the effect of the wind", Color.green);
            GameVar.SetNoticeWindShow();
            hadTips = true;
        }
        if (!hadTips && !GameVar.IsNoticeTargetMoveShow() && GameVar.gameMode == GameMode.Single && GameVar.dataLevel.targetType == 1)
        {
            ShowTips("The target will move  this stage", Color.green);
            GameVar.SetNoticeTargetMoveShow();
            hadTips = true;
        }
        // The range tip does not set hadTips, so on the player's online turn the branch below then
        // runs and replaces the tip with "Hurry Up!!!" or hides it.
        if (!hadTips && IsDistanceNotEnough())
        {
            ShowTips("The bow range is not enough", Color.red);
        }
        if (!hadTips && GameVar.gameMode == GameMode.VsOnline && playerCurrent == Var.ID_SELF)
        {
            // The hurry tip shows under 10 seconds; at 10 or more HideTips clears any tip, the
            // range tip included.
            if (timeCountingDown < 10)
            {
                ShowTips("Hurry Up!!!", Color.red);
            }
            else
            {
                HideTips();
            }
        }
    }
    /// <summary>
    /// warnType codes. Arrow purchases use WARN_TYPE_SHOP_EQUIP + arrow index, which gives 5 to 13
    /// for arrows 1 to 9, so new codes must avoid that range; offline stays far away at 100.
    /// </summary>
    private const int WARN_TYPE_NAVIGATOR = 0;
    private const int WARN_TYPE_STABILIZER = 1;
    private const int WARN_TYPE_TUTORIAL = 2;
    private const int WARN_TYPE_SHOP_BOW = 3;
    private const int WARN_TYPE_SHOP_EQUIP = 4;
    private const int WARN_TYPE_OFFLINE = 100;


    /// <summary>
    /// Only dialog id 1 is handled, opening the warning dialog with Var.WARN_PLEASE_WAIT; other ids
    /// do nothing.
    /// </summary>
    public void ShowDialog(int dialog_id)
    {
        if (dialog_id == 1)
        {
            warnType = Var.WARN_PLEASE_WAIT;
            ShowPanel(Panels.PANEL_WARNING, true);
        }
    }

    /// <summary>
    /// Closes the warning dialog whatever id is passed.
    /// </summary>
    public void DismissDialog(int dialog_id)
    {
        ShowPanel(Panels.PANEL_WARNING, false);
    }

    private void ShowPromoteGiftPanel(bool visible)
    {
    }
    /// <summary>
    /// Marks the equipped special arrow as used and switches the aimer back to arrow 0; with arrow
    /// 0 already equipped it changes nothing.
    /// </summary>
    private void UnEquipArrow()
    {
        int equipIndex = GameVar.GetArrowIndex();
        if (equipIndex != 0)
        {
            GameVar.SetArrowUsed(equipIndex);
			playerAiming.ChangeArrowIndex(0);
        }
        equipIndex = 0;
    }

    /// <summary>
    /// True while any blocking panel is open. A panel counts only while active and not playing its
    /// dismiss animation, so touches and the camera return work again as soon as a dismiss starts.
    /// The rate dialog blocks for as long as its static reference is set.
    /// </summary>
    private bool HasPanelActive()
    {
        if (panelGameBegin.gameObject.active && !panelGameBegin.GetComponent<DialogDismissListener>().IsDismissing())
        {
            return true;
        }
        if (panelBuyCoins.gameObject.active && !panelBuyCoins.GetComponent<DialogDismissListener>().IsDismissing())
        {
            return true;
        }
        if (panelGameOver.gameObject.active && !panelGameOver.GetComponent<DialogDismissListener>().IsDismissing())
        {
            return true;
        }
        if (panelGamePaused.gameObject.active && !panelGamePaused.GetComponent<DialogDismissListener>().IsDismissing())
        {
            return true;
        }
        if (dialogWarning.gameObject.active && !dialogWarning.GetComponent<DialogDismissListener>().IsDismissing())
        {
            return true;
        }
		if (dialogRate != null) {
			return true;
		}
        return false;
    }

    /// <summary>
    /// Shows the "ADD n ARROWS" label and restarts its fade; AddArrow calls this one second after a
    /// positive count.
    /// </summary>
    private void ShowAddArrowEffect()
    {
        textEffectArrowCountTwo.gameObject.SetActiveRecursively(true);
        TweenAlpha tween = textEffectArrowCountTwo.GetComponent<TweenAlpha>();
        tween.PlayForward();
        tween.ResetToBeginning();
    }

    /// <summary>
    /// Only Single mode has a last arrow: when the total shot limit is used up, or when no arrows
    /// are left and the score is under 9. A score of 9 or more is not last with no arrows left,
    /// because AddScore can hand arrows back for it.
    /// </summary>
    public bool IsLastArrow(int score)
    {
        if (GameVar.gameMode == GameMode.Single)
        {
            if (countTotalShoot <= 0)
            {
                return true;
            }
            if (score < 9 && arrowCountPlayer0 <= 0)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Changes the shooter's arrow count and label. A negative count counts as one shot fired; a
    /// positive count is a reward shown with a delayed text effect.
    /// </summary>
    public void AddArrow(int count)
    {
        // Single mode always changes the local count; other modes change the count of whoever is
        // shooting.
        if (GameVar.gameMode == GameMode.Single || playerCurrent == Var.ID_SELF)
        {
            arrowCountPlayer0 += count;
            textArrowCount.text = "" + arrowCountPlayer0;
        }
        else
        {
            arrowCountPlayer1 += count;
            textArrowCount.text = "" + arrowCountPlayer1;
        }
        if (count < 0)
        {
            textEffectArrowCountTwo.gameObject.SetActiveRecursively(false);
            // The shot limit drops by one per call whatever the size of the negative count, never
            // below zero, and the shot-count widget plays its slide animation.
            countTotalShoot--;
            if (countTotalShoot < 0)
            {
                countTotalShoot = 0;
            }
            UpdateArrowMaxCount(true);
        }
        else
        {
            // Hiding first lets a second reward restart the effect; the label reads "ADD 1 ARROW"
            // or, for example, "ADD 2 ARROWS", and appears a second later.
            textEffectArrowCountTwo.gameObject.SetActiveRecursively(false);
            textEffectArrowCountTwo.text = "ADD " + count + (count == 1 ? " ARROW":" ARROWS");
            base.Invoke("ShowAddArrowEffect", 1.0f);
        }
    }

    public void AddScore(int score)
    {
        // The raw score is kept in lastRawScore before clamping. CheckGameEnd checks it for -1 to
        // decide whether to warn about bow range.
        lastRawScore = score;
		// The first scored shot locks the arrow-choice button in ShowEffectStatus.
		isShooted = true;
		// Negative scores count as zero for totals and stars, while lastRawScore keeps the raw
		// value.
		if(score < 0) {
			score = 0;
		}
        // Single, Reward and Gift always score for the local player; VsOnline and the local versus
        // mode score for whoever is shooting.
        if (GameVar.gameMode == GameMode.Single || GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift || playerCurrent == Var.ID_SELF)
        {
            scoreTotalPlayer0 += score;
        }
        else
        {
            scoreTotalPlayer1 += score;
        }
        bool arrowRecovery = false;
        if (GameVar.gameMode == GameMode.Single)
        {
            // A zero score (or a clamped negative one) counts as a miss, checked against missCount
            // when the level ends.
            if (score <= 0)
            {
                countMiss++;
            }
			// The score star is queued the first time the total reaches the target. A banner is
			// shown now only if none is on screen; otherwise it waits in pendingStars for the next
			// ShowNextStar call.
			if(!starScoreShowed && scoreTotalPlayer0 >= GameVar.dataLevel.scoreTarget && pendingTop < pendingStars.Length) {
				pendingStars[pendingTop++] = STAR_TYPE_SCORE;
				starScoreShowed = true;
				if(!panelShowStarEffect.active) {
					ShowNextStar();
				}
			}
            // A 10 also counts as a 9. Each ring star is queued only when its counter equals the
            // level's target, so it is queued once, and levels with a target of 0 never queue it.
            if (score >= 9)
            {
                count9Ring++;
                if (GameVar.dataLevel.target9Count > 0 && GameVar.dataLevel.target9Count == count9Ring && pendingTop < pendingStars.Length)
                {
                    pendingStars[pendingTop++] = STAR_TYPE_9_RING;
					if(!panelShowStarEffect.active) {
						ShowNextStar();
					}
                }
            }
            if (score >= 10)
            {
                count10Ring++;
                if (GameVar.dataLevel.target10Count > 0 && GameVar.dataLevel.target10Count == count10Ring && pendingTop < pendingStars.Length)
                {
                    pendingStars[pendingTop++] = STAR_TYPE_10_RING;
					if(!panelShowStarEffect.active) {
						ShowNextStar();
					}
                }
                // A bull's eye is counted only on a 10 that the aimer reports as a centre hit, and
                // its star follows the same once-at-target rule.
                if (playerAiming.IsTargetCenterShoot())
                {
                    countHitBullEye++;
					if (GameVar.dataLevel.bullEyeCount > 0 && GameVar.dataLevel.bullEyeCount == countHitBullEye && pendingTop < pendingStars.Length)
					{
						pendingStars[pendingTop++] = STAR_TYPE_HIT_BULLEYE;
						if(!panelShowStarEffect.active) {
							ShowNextStar();
						}
					}
                }
            }
            // Without the navigator, good shots refill arrows: a centre 10 gives 2, any other 9 or
            // 10 gives 1. With the navigator equipped no arrows come back.
            if (!playerAiming.HasEquipNavigator())
            {
                if (score == 10 && playerAiming.IsTargetCenterShoot())
                {
                    AddArrow(2);
                    arrowRecovery = true;
                }
                else if (score >= 9)
                {
                    AddArrow(1);
                    arrowRecovery = true;
                }
            }
        }
        // Touches stay blocked until CheckGameEnd runs; the check waits 1.5 seconds, or 2.0 when
        // arrows were added so the add-arrow effect can play first.
        touchable = false;
        if (!arrowRecovery) {
            base.Invoke("CheckGameEnd", 1.5f);
        } else {
            base.Invoke("CheckGameEnd", 2.0f);
        }
    }

    /// <summary>
    /// Turns each leftover arrow into 10 points, one every 0.2 seconds through Invoke, then opens
    /// game over. Example: 3 arrows add 30 points over 0.6 seconds.
    /// </summary>
    private void AddExtraScore()
    {
        if (arrowCountPlayer0 > 0)
        {
            scoreTotalPlayer0 += 10;
            arrowCountPlayer0--;
            UpdateGameText();
            effectShadow.SetActiveRecursively(true);
            base.Invoke("AddExtraScore", 0.2f);
        }
        else
        {
            effectShadow.SetActiveRecursively(false);
            ShowPanel(Panels.PANEL_GAME_OVER, true);
        }
    }

	/// <summary>
	/// Set when a Single level is cleared; Update stops the camera return while it is set, and
	/// LoadLevel clears it.
	/// </summary>
	private bool isGameOver = false;
	public bool IsGameOver() {
		return isGameOver;
	}

    /// <summary>
    /// Runs after each shot, with a delay, to decide what happens next. Checks in order:
    /// help-button tutorial, one-time bow-range warning, the online result, the Single shot limit,
    /// an empty quiver and finally popped balloons. If nothing applies, touches are enabled again
    /// for the next shot.
    /// </summary>
    public void CheckGameEnd()
    {
		// A help-button tutorial ends after its first shot; both buttons on this warning load the
		// menu scene.
		if (GameHelper.isTutorialFromHelpButton)
        {
            warnType = WARN_TYPE_TUTORIAL;
            ShowPanel(Panels.PANEL_WARNING, true);
            GameHelper.isTutorialFromHelpButton = false;
            GameHelper.isTutorialShowed = true;
            return;
        }
		// A raw score of -1 combined with the bow's range falling short of the target offers a
		// stronger bow once per level; the checks below still run.
		if (lastRawScore == -1 && !isDialogDistanceWarnShow && playerAiming.IsDistanceNotEnough()) {
            warnType = WARN_TYPE_SHOP_BOW;
            ShowPanel(Panels.PANEL_WARNING, true);
			isDialogDistanceWarnShow = true;
		}
        if (GameVar.gameMode == GameMode.VsOnline)
        {
            // The online game-over panel opens once a result is known; time scale is reset and an
            // open profile closed first.
            if (GameVar.gameResult != -1 && !panelVSOnlineGameOver.gameObject.active)
            {
                Time.timeScale = 1;
                if (dialogProfile.gameObject.active)
                {
                    GameHelper.DismissDialog(dialogProfile);
                }
                ShowPanel(Panels.PANEL_VS_ONLINE_GAMEOVER, true);
            }
            return;
        }
        touchable = true;
        // When Single runs out of shots: below target is a loss; at target or above the miss star
        // may be queued, then leftover arrows become points before game over.
        if (GameVar.gameMode == GameMode.Single && countTotalShoot <= 0)
        {
            if (scoreTotalPlayer0 < GameVar.dataLevel.scoreTarget)
            {
                ShowPanel(Panels.PANEL_GAME_OVER, true);
            }
            else
            {
                // The miss star needs a level limit above 0 and no more misses than that limit:
                // with a limit of 2, two misses earn it and three do not.
                if (GameVar.dataLevel.missCount > 0 && countMiss <= GameVar.dataLevel.missCount && pendingTop < pendingStars.Length) 
                {
                    pendingStars[pendingTop++] = STAR_TYPE_MISS;
                    if (!panelShowStarEffect.active)
                    {
                        ShowNextStar();
                    }
                }
                touchable = false;
                isGameOver = true;
                AddExtraScore();
            }
            return;
        }
		// Out of arrows: Reward and Gift end. Single ends when the buy panel was already offered
		// or the target is met; otherwise it offers more arrows. Example: 40 points against a
		// target of 50 with no offer yet opens the buy panel.
		if (arrowCountPlayer0 <= 0) {
            if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
                ShowPanel(Panels.PANEL_GAME_OVER, true);
            } else if (isPanelBuyShowed || scoreTotalPlayer0 >= GameVar.dataLevel.scoreTarget) {
                ShowPanel(Panels.PANEL_GAME_OVER, true);
            } else {
                ShowPanel(Panels.PANEL_BUY, true);
            }
			return;
		}
		// Reward and Gift also end once the aimer reports no balloons left, even with arrows
		// remaining.
		if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
			if(playerAiming.GetBalloonCount() <= 0) {
				ShowPanel(Panels.PANEL_GAME_OVER, true);
			}
		}
    }

    /// <summary>
    /// Queues a move to state and returns true. Returns false without change when state is already
    /// current or pending. The switch happens in CHANGESTATE one frame later.
    /// </summary>
    public bool ChangeState(GameState state)
    {
        if(arrowState == state || arrowChangeToState == state) {
            return false;
        }
        LogUtils.w("game controller change game state: "+ state);
        arrowChangeToState = state;
        StartCoroutine(CHANGESTATE());
        return true;
    }

    /// <summary>
    /// True for the current state and also for one that is queued but not yet applied.
    /// </summary>
    public bool IsInState(GameState state)
    {
        if (state == arrowState || state == arrowChangeToState)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Target of the latest ChangeState; CHANGESTATE copies it into arrowState after its one-frame
    /// wait.
    /// </summary>
    private GameState arrowChangeToState;
    private int pendingTop = 0;
    /// <summary>
    /// Stack of star banners waiting to show, up to 10; every push checks pendingTop against the
    /// length, so extra stars are dropped.
    /// </summary>
    private int[] pendingStars = new int[10];
    /// <summary>
    /// Applies the queued state after one frame and runs its side effects: the magnifier camera on
    /// the local player's turns, tutorial text steps, the buy tutorial on early levels, aimer reset
    /// on Idle and timer reset on Dead. It always finishes with ShowEffectStatus.
    /// </summary>
    IEnumerator CHANGESTATE()
    {
        // The state is read after the wait, so two ChangeState calls in one frame both apply the
        // later state.
        yield return null;
        arrowState = arrowChangeToState;
        switch (arrowState)
        {
            case GameState.Prepare:
                if (GameVar.gameMode == GameMode.VsOnline && !GameVar.isMyTurn) {
                    // do nothing
                } else {
                    magnifyGlass.SetCameraVisible(true);
                }
                playerAnimation.PlayAnimation(PlayerAnimation.animation_prepare);
                effectShadow.SetActiveRecursively(false);
                break;
            case GameState.Idle:
                if (GameVar.gameMode == GameMode.VsOnline && !GameVar.isMyTurn) {
                    // do nothing
                } else {
                    magnifyGlass.SetCameraVisible(true);
                }
                // The tutorial text moves to its second step once the arrow is ready, and the hand
                // appears.
                if (tutorialText.gameObject.active)
                {
                    tutorialText.text = Var.tutorialText[1];
                    tutorialText.MakePixelPerfect();
                    tutorialHand.gameObject.SetActiveRecursively(true);
                }
                else if (GameVar.gameMode == GameMode.Single && GameVar.levelBig == 0)
                {
                    // The buy tutorial is checked only on the first Idle of a level, and only on
                    // the first world.
                    if (!isBuyTutorialShow)
                    {
                        isBuyTutorialShow = true;
                        // With levelBig 0 this equals levelSmall.
                        int levelIndex = GameVar.levelBig * Var.MAX_LEVEL_SMALL_COUNT + GameVar.levelSmall;
                        // First unseen tutorial wins: navigator from level 13, stabiliser from 15,
                        // arrow 9 from 17. Each is marked seen even when the item is already
                        // owned, and the panel shows only if it is not.
                        if (levelIndex >= 13 && !GameVar.IsTutorialBuyShowed(0))
                        {
                            GameVar.SetTutorialBuyShowed(0);
                            if (GameVar.GetPartsStatus(Var.EQUIP_NAVIGATOR_INDEX) == 0)
                            {
                                panelTutorial.SetActiveRecursively(true);
                                panelTutorial.transform.Find("panel/btArrow").gameObject.SetActiveRecursively(false);
                                panelTutorial.transform.Find("panel/btStabiliser").gameObject.SetActiveRecursively(false);
                                string text = Var.partDesp[Var.EQUIP_NAVIGATOR_INDEX];
                                // Turns literal backslash-n pairs in the description into real
                                // line breaks.
                                panelTutorial.transform.Find("Sprite/Label").GetComponent<UILabel>().text = text.Replace("\\n", "\n");
                                Transform hand = panelTutorial.transform.Find("panel/Hand").transform;
                                // Moves the hand to the height of the one button left visible.
                                hand.localPosition = new Vector3(hand.localPosition.x, panelTutorial.transform.Find("panel/btNavigator").gameObject.transform.localPosition.y, hand.localPosition.z);
                            }
                        }
                        else if (levelIndex >= 15 && !GameVar.IsTutorialBuyShowed(1))
                        {
                            GameVar.SetTutorialBuyShowed(1);
                            if (GameVar.GetPartsStatus(Var.EQUIP_STABILITY_INDEX) == 0)
                            {
                                panelTutorial.SetActiveRecursively(true);
                                panelTutorial.transform.Find("panel/btArrow").gameObject.SetActiveRecursively(false);
                                panelTutorial.transform.Find("panel/btNavigator").gameObject.SetActiveRecursively(false);
                                string text = Var.partDesp[Var.EQUIP_STABILITY_INDEX];
                                panelTutorial.transform.Find("Sprite/Label").GetComponent<UILabel>().text = text.Replace("\\n", "\n");
                                Transform hand = panelTutorial.transform.Find("panel/Hand").transform;
                                hand.localPosition = new Vector3(hand.localPosition.x, panelTutorial.transform.Find("panel/btStabiliser").gameObject.transform.localPosition.y, hand.localPosition.z);
                            }
                        }
                        else if (levelIndex >= 17 && !GameVar.IsTutorialBuyShowed(2))
                        {
                            GameVar.SetTutorialBuyShowed(2);
                            if (GameVar.GetArrowStatus(9) == 0)
                            {
                                panelTutorial.SetActiveRecursively(true);
                                panelTutorial.transform.Find("panel/btStabiliser").gameObject.SetActiveRecursively(false);
                                panelTutorial.transform.Find("panel/btNavigator").gameObject.SetActiveRecursively(false);
                                string text = Var.arrowDesp[9];
                                panelTutorial.transform.Find("Sprite/Label").GetComponent<UILabel>().text = text.Replace("\\n", "\n");
                                Transform hand = panelTutorial.transform.Find("panel/Hand").transform;
                                hand.localPosition = new Vector3(hand.localPosition.x, panelTutorial.transform.Find("panel/btArrow").gameObject.transform.localPosition.y, hand.localPosition.z);
                            }
                        }
                    }
                }
                effectShadow.SetActiveRecursively(false);
                // Resets the aimer for the next shot each time Idle is entered.
                playerAiming.Reset();
                break;
            case GameState.StartTouching:
            case GameState.Touching:
                if (GameVar.gameMode == GameMode.VsOnline && !GameVar.isMyTurn) {
                    // do nothing
                } else {
                    magnifyGlass.SetCameraVisible(true);
                }
                // The tutorial text moves to its third step while the player draws, and any tip is
                // hidden.
                if (tutorialText.gameObject.active)
                {
                    tutorialText.text = Var.tutorialText[2];
                    tutorialText.MakePixelPerfect();
                    tutorialHand.gameObject.SetActiveRecursively(true);
                }
                if (textTips.gameObject.active) {
                    textTips.gameObject.SetActiveRecursively(false);
                }
                effectShadow.SetActiveRecursively(false);
                break;
            // Letting an arrow fly completes the tutorial: its widgets are hidden and GameVar
            // records it as shown.
            case GameState.Flying:
                magnifyGlass.SetCameraVisible(false);
                if (tutorialText.gameObject.active)
                {
                    tutorialText.gameObject.SetActiveRecursively(false);
                    tutorialHand.gameObject.SetActiveRecursively(false);
                    tutorialHandBg.gameObject.SetActiveRecursively(false);
                    GameVar.SetTutorialShowed();
                }
                effectShadow.SetActiveRecursively(false);
                break;
            case GameState.Dead:
                magnifyGlass.SetCameraVisible(false);
                // Zeroing the timer starts the Dead wait that Update turns into CameraMoveBack.
                timer = 0;
                break;
            case GameState.CameraMoveBack:
                if (GameVar.gameMode == GameMode.VsOnline && !GameVar.isMyTurn) {
                    // do nothing
                } else {
                    magnifyGlass.SetCameraVisible(true);
                }
                break;
        }
        ShowEffectStatus();
    }

    /// <summary>
    /// Shows the most recently queued star banner and pops it; with nothing queued it hides the
    /// panel. Stars come out in reverse order of queuing.
    /// </summary>
    public void ShowNextStar()
    {
        if (pendingTop == 0)
        {
            panelShowStarEffect.SetActiveRecursively(false);
            return;
        }
        // The banner slides from 154 units right of half the parent width to 154 left of it: with
        // width 960, from x 634 to 326.
        float screenWidth = NGUITools.FindInParents<UIWidget>(panelShowStarEffect).width;
        panelShowStarEffect.SetActiveRecursively(true);
        Vector3 panelShowStarEffectPosition = panelShowStarEffect.transform.localPosition;
        panelShowStarEffect.transform.localPosition = new Vector3(screenWidth / 2 + 154, panelShowStarEffectPosition.y, panelShowStarEffectPosition.z);
        TweenPosition tweenPosition = panelShowStarEffect.GetComponent<TweenPosition>();
        TweenAlpha tweenAlpha = panelShowStarEffect.GetComponent<TweenAlpha>();
        tweenPosition.ResetToBeginning();
        tweenAlpha.ResetToBeginning();
        tweenPosition.from = new Vector3(screenWidth / 2 + 154, panelShowStarEffectPosition.y, panelShowStarEffectPosition.z);
        tweenPosition.to = new Vector3(screenWidth / 2 - 154, panelShowStarEffectPosition.y, panelShowStarEffectPosition.z);
        tweenPosition.PlayForward();
        // The fade starts 2.5 seconds after the slide finishes, so each banner stays readable that
        // long.
        tweenAlpha.delay = tweenPosition.duration + 2.5f;
        tweenAlpha.PlayForward();

        UILabel labelName = panelShowStarEffect.transform.Find("xx").GetComponent<UILabel>();
        UILabel labelValue = panelShowStarEffect.transform.Find("yy").GetComponent<UILabel>();
        int starType = pendingStars[pendingTop - 1];
        labelName.text = starStrings[starType];
        if (starType == STAR_TYPE_9_RING)
        {
            labelValue.text = "" + GameVar.dataLevel.target9Count;
        } 
        else if (starType == STAR_TYPE_10_RING)
        {
            labelValue.text = "" + GameVar.dataLevel.target10Count;
        }
        else if (starType == STAR_TYPE_SCORE)
        {
            labelValue.text = "" + GameVar.dataLevel.scoreTarget;
        }
        else if (starType == STAR_TYPE_MISS)
        {
            labelValue.text = "" + GameVar.dataLevel.missCount;
        }
        else if (starType == STAR_TYPE_HIT_BULLEYE) {
            labelValue.text = "" + GameVar.dataLevel.bullEyeCount;
        }                         
        pendingTop--;
    }

    public void ResetAirSpeed()
    {
        if (GameVar.gameMode != GameMode.VsOnline)
        {
            // Offline modes pick a new wind: the value from MathUtil.RandomRange is cut to one
            // decimal toward zero and given a random sign. Example: 2.37 becomes 23.7, then 23,
            // then 2.3, then ±2.3. VsOnline keeps the airSpeed already in GameVar.
            GameVar.airSpeed = (int)(MathUtil.RandomRange(GameVar.dataLevel.airSpeedMin, GameVar.dataLevel.airSpeedMax) * 10) * 1.0f / 10 * (UnityEngine.Random.value < 0.5 ? -1 : 1);
        }
        // Clouds drift at the wind speed, so their direction matches the sign.
        if (sceneEffectCloud != null)
        {
            sceneEffectCloud.speed = GameVar.airSpeed;
        }
        UpdateGameText();
    }

    /// <summary>
    /// Greys out the rematch button and stops its pulse once a rematch has been declined.
    /// </summary>
    public void RejectRematch()
    {
        UIButton button = panelVSOnlineGameOver.transform.Find("btRematch").GetComponent<UIButton>();
        button.disabledSprite = "btrematch1";
		button.normalSprite = "btrematch1";
		button.pressedSprite = "btrematch1";
		button.state = UIButtonColor.State.Disabled;
        button.isEnabled = false;
        button.GetComponent<TweenAlpha>().enabled = false;
    }

    /// <summary>
    /// Fills the online game-over panel: ad or promote checks, panel parts, the rematch button,
    /// opponent details and the coin animation for the result.
    /// </summary>
    public void VsOnlineGameOver()
    {
        // Losses build up across matches in GameHelper.vsloseTimes.
        if (!isGameWin) {
            GameHelper.vsloseTimes++;
        }

        Debug.Log("==== " + isGameWin + "  " + GameHelper.vsloseTimes + "  " + Platform.IsAdsFree() + "  " + GameHelper.gameTimes);

		// After two games a full-screen ad shows unless ads are removed, and the modulo keeps any
		// remainder (3 becomes 1). Otherwise a player with two losses has two taken off the count
		// for the promote step.
		if (GameHelper.gameTimes >= 2 && !Platform.IsAdsFree()) {
			GameHelper.gameTimes = GameHelper.gameTimes % 2;
			Platform.ShowFullScreenSmall();
		} else if (!isGameWin && GameHelper.vsloseTimes >= 2) {
            GameHelper.vsloseTimes -= 2;
            ShowPromoteGiftPanel(true);
        }
        panelVSOnlineGameOver.GetComponent<UIButton>().enabled = true;
        panelVSOnlineGameOver.Find("result").gameObject.SetActiveRecursively(false);
        panelVSOnlineGameOver.Find("rewardBg").gameObject.SetActiveRecursively(true);
        panelVSOnlineGameOver.Find("btBack").gameObject.SetActiveRecursively(true);
        panelVSOnlineGameOver.Find("btCoin").gameObject.SetActiveRecursively(true);
        panelVSOnlineGameOver.Find("btShop").gameObject.SetActiveRecursively(true);
        panelVSOnlineGameOver.Find("bgTitle").gameObject.SetActiveRecursively(true);
        Transform buttonRematch = panelVSOnlineGameOver.Find("btRematch");
        // The rematch button grows in from zero scale; it is disabled, greyed and not pulsing when
        // the opponent has left.
        buttonRematch.gameObject.SetActiveRecursively(true);
        buttonRematch.localScale = Vector3.zero;
        UIButton button = buttonRematch.GetComponent<UIButton>();
        button.enabled = true;
        button.isEnabled = ItemManager.is_oppo_left ? false : true;
        button.state = ItemManager.is_oppo_left ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal;
        if (ItemManager.is_oppo_left)
        {
            buttonRematch.GetComponent<UISprite>().spriteName = "btrematch1";
            button.disabledSprite = "btrematch1";
            button.normalSprite = "btrematch1";
            button.pressedSprite = "btrematch1";
        }
        else
        {
            buttonRematch.GetComponent<UISprite>().spriteName = "btrematch";
            button.disabledSprite = "btrematch";
            button.normalSprite = "btrematch";
            button.pressedSprite = "btrematch";           
        }
        TweenScale tween = buttonRematch.GetComponent<TweenScale>();
        tween.ResetToBeginning();
        tween.PlayForward();
        Debug.Log("------- " + ItemManager.is_oppo_left);
        buttonRematch.GetComponent<TweenAlpha>().enabled = ItemManager.is_oppo_left ? false : true;
        
        Transform labelGetCoins = panelVSOnlineGameOver.Find("lose");

        Transform oppoInfo = panelVSOnlineGameOver.Find("oppo");
        oppoInfo.gameObject.SetActiveRecursively(true);
        oppoInfo.Find("level").GetComponent<UILabel>().text = "Lv." + ItemManager.Instance().GetLevel(Var.ID_OPPO);
        oppoInfo.Find("name").GetComponent<UILabel>().text = ItemManager.Instance().GetName(Var.ID_OPPO);
        oppoInfo.Find("player/head").GetComponent<UISprite>().spriteName = "head" + ItemManager.Instance().GetIconIndex(Var.ID_OPPO);

        GameObject rewardBg = panelVSOnlineGameOver.Find("rewardBg").gameObject;
        CoinEffect coinEffect = rewardBg.GetComponent<CoinEffect>();
        // Coins fly toward the local label on a win and toward the opponent on a loss. Any other
        // result uses twice the entry fee with both targets.
        if (GameVar.gameResult == Var.PVP_RESULT_WIN)
        {
            coinEffect.Init(true, GameVar.RewardCoin, 2.5f, false, labelGetCoins, null, true, false);
        }
        else if (GameVar.gameResult == Var.PVP_RESULT_LOSE)
        {
            coinEffect.Init(true, GameVar.RewardCoin, 2.5f, false, null, oppoInfo, false, true);
        }
        else
        {
            coinEffect.Init(true, GameVar.EntryFee * 2, 2.5f, false, labelGetCoins, oppoInfo, true, true);
        }
        TweenScale gameOverTween = rewardBg.GetComponent<TweenScale>();
        gameOverTween.ResetToBeginning();
        gameOverTween.PlayForward();
    }
    
    public void HideScoreBoard()
    {
        ShowScoreBoard(false);
    }
    /// <summary>
    /// Showing the board swaps it in for its button at alpha 0; hiding dismisses it through
    /// GameHelper and brings the button back.
    /// </summary>
    public void ShowScoreBoard(bool visible)
    {
        Debug.Log("show scoreboard: " + visible);
        if (visible)
        {
            buttonScoreBoard.SetActiveRecursively(false);
            panelScoreBoard.SetActiveRecursively(true);
            panelScoreBoard.GetComponent<UIWidget>().alpha = 0;
            panelScoreBoard.transform.Find("hide").GetComponent<UISprite>().spriteName = "shit";
        }
        else
        {
            GameHelper.DismissDialog(panelScoreBoard);
            buttonScoreBoard.SetActiveRecursively(true);
        }
    }

    /// <summary>
    /// Writes the magnifier distance to two decimals and a line with target depth and zoom.
    /// Magnifier index -1 to 4 becomes zoom 0, 1, 2, 4, 8 or 16; other values print as they are.
    /// Example: index 2 with the target at z 35 reads "target: 35.00  magnify:4x".
    /// </summary>
    public void UpdateAdjustMagnify()
    {
        textMagnifyDistance.text = string.Format("{0:N2}", magnifyGlass.magDis);
        int zoom = GameVar.GetMagnifyIndex();
        if (zoom == -1) {
            zoom = 0;
        } else if (zoom == 0) {
            zoom = 1;
        } else if (zoom == 1) {
            zoom = 2;
        } else if (zoom == 2) {
            zoom = 4;
        } else if (zoom == 3) {
            zoom = 8;
        } else if (zoom == 4) {
            zoom = 16;
        }
        textMagnifyDesp.text = string.Format("target: {0:N2}  magnify:{1:D}x", targetTransform.transform.position.z, zoom);
    }

	/// <summary>
	/// Plays the "Stabiliser is equiped." notice: 0.2 s fade-in, a 0.3 s rise from y 200 to 270
	/// after 0.4 s, then ShowTextEffect2 fades it out 0.7 s after the start.
	/// </summary>
	private void ShowTextEffect() {
		textInfo.text = "Stabiliser is equiped.";
		textInfo.gameObject.SetActiveRecursively (true);
		textInfo.alpha = 0;
		textInfo.transform.localPosition = new Vector3 (0, 200, 0);
		TweenAlpha ta = textInfo.GetComponent<TweenAlpha> ();
		// TweenAlpha.Begin reuses the label's alpha tweener, so the finish callback added here
		// stays attached to it.
		UITweener fadeIn = TweenAlpha.Begin (textInfo.gameObject, 0.2f, 1);
		fadeIn.AddOnFinished (delegate {
			textInfo.transform.localPosition = new Vector3 (0, 200, 0);
			UITweener rise = TweenPosition.Begin (textInfo.gameObject, 0.3f, new Vector3 (0, 270, 0));
			rise.delay = 0.4f;
        }
		);
		base.Invoke ("ShowTextEffect2", 0.7f);
	}

	/// <summary>
	/// Fades the notice out over 0.2 s and clears the finish callbacks on that reused tweener, so
	/// the rise added by ShowTextEffect does not run again when this fade ends.
	/// </summary>
	private void ShowTextEffect2() {
		UITweener fadeOut = TweenAlpha.Begin (textInfo.gameObject, 0.2f, 0);
		fadeOut.onFinished.Clear ();
	}
    
    /// <summary>
    /// Single entry point for every button wired in InitButtonIds and for the suggestion button;
    /// the id is cast back to ButtonIds and dispatched. The click sound plays before any action.
    /// </summary>
    public void OnButtonClick(int buttonId)
    {
        ButtonIds buttonIds = (ButtonIds)buttonId;
        if (soundManager != null)
        {
            soundManager.PlaySound(SoundIds.SOUND_BUTTON);
        }
        switch (buttonIds)
        {
            // The adjust buttons move the magnifier distance in steps of 0.1 with no bounds, then
            // refresh its label.
            case ButtonIds.BUTTON_ADJUST_PRE:
                magnifyGlass.magDis -= 0.1f;
                UpdateAdjustMagnify();
                break;
            case ButtonIds.BUTTON_ADJUST_NEXT:
                magnifyGlass.magDis += 0.1f;
                UpdateAdjustMagnify();
                break;
            case ButtonIds.BUTTON_ADJUST_PAUSE:
                timeStop = !timeStop;
                break;
            case ButtonIds.BUTTON_SCORE_BOARD:
                ShowScoreBoard(true);
                break;
            case ButtonIds.BUTTON_HEAD_MINE:
                dialogProfile.Init(Var.ID_SELF, null);
                dialogProfile.gameObject.SetActiveRecursively(true);
                break;
            case ButtonIds.BUTTON_HEAD_OPPO:
                dialogProfile.Init(Var.ID_OPPO, null);
                dialogProfile.gameObject.SetActiveRecursively(true);
                break;
            case ButtonIds.BUTTON_VSONLINE_CHAT: 
                // Android opens a native chat dialog; other platforms send a fixed text message.
                if (Application.platform == RuntimePlatform.Android) {
                    Platform.ShowOriginalDialog(Var.DIALOG_ORIGINAL_CHAT);
                } else {
                    Platform.Instance().TextMessage("hello~");
                }
                break;
            case ButtonIds.BUTTON_GAMEPAUSE:
                // Same pause conditions as the back key.
                if (!paused && !panelGamePaused.gameObject.active && arrowState != GameState.Flying && arrowState != GameState.Dead && arrowState != GameState.CameraMoveBack)
                {
                    ShowPanel(Panels.PANEL_GAME_PAUSED, true);
                }
                break;
            case ButtonIds.BUTTON_GAMESTART_OK:
                ShowPanel(Panels.PANEL_GAME_BEGIN, false);
                break;
            // If the player has the coins, they are spent for Var.BUY_ARROW_COUNT more arrows and
            // a Single-mode event is logged with the level index; if not, the purchase panel
            // opens.
            case ButtonIds.BUTTON_BUYCOINS_OK:
                if (GameVar.GetUserCoins() >= Var.BUY_COIN_COST)
                {
                    ShowPanel(Panels.PANEL_BUY, false);
                    arrowCountPlayer0 += Var.BUY_ARROW_COUNT;
                    GameVar.SaveCoins(-Var.BUY_COIN_COST);
                    if (GameVar.gameMode == GameMode.Single) {
                        Platform.FlurryLogEvent(Var.EVENT_LEVEL_BUY_ONE_MORE + (GameVar.levelBig * Var.MAX_LEVEL_SMALL_COUNT) + GameVar.levelSmall);
                    }
                }
                else
                {
                    ShowPanel(Panels.PANEL_PURCHASE, true);
                }
                break;
            // Refusing the offer goes straight to game over.
            case ButtonIds.BUTTON_BUYCOINS_CANCEL:
                ShowPanel(Panels.PANEL_BUY, false);
                ShowPanel(Panels.PANEL_GAME_OVER, true);
                break;
            // Moves to the next small level; the level's mapType picks the mode (2 Gift, 1 Reward,
            // otherwise Single). The game scene is loaded again through the loading scene.
            case ButtonIds.BUTTON_GAMEOVER_NEXT:
                ShowPanel(Panels.PANEL_GAME_OVER, false);
                int biglevel = GameVar.levelBig;
                int smalllevel = GameVar.levelSmall + 1;
                DataLevel nextLevel = LevelLoader.getLevel(biglevel, smalllevel);
                if (nextLevel.mapType == 2)
                {
                    GameVar.gameMode = GameMode.Gift;
                }
                else if (nextLevel.mapType == 1)
                {
                    GameVar.gameMode = GameMode.Reward;
                }
                else
                {
                    GameVar.gameMode = GameMode.Single;
                }
                GameVar.levelSmall = smalllevel;
                GameHelper.NEXTSCENE = GameHelper.SCENE_GAME;
                Application.LoadLevel(GameHelper.SCENE_LOADING);
                break;
            // Retry restarts with the level data already in GameVar rather than loading it again.
            case ButtonIds.BUTTON_GAMEOVER_RETRY:
                ShowPanel(Panels.PANEL_GAME_OVER, false);
                LoadLevel(false);
                break;
            case ButtonIds.BUTTON_GAMEPAUSED_RESUME:
                ShowPanel(Panels.PANEL_GAME_PAUSED, false);
                break;
            case ButtonIds.BUTTON_GAMEPAUSED_RETRY:
                ShowPanel(Panels.PANEL_GAME_PAUSED, false);
                LoadLevel(false);
                break;
            case ButtonIds.BUTTON_GAMEOVER_MENU:
                ShowPanel(Panels.PANEL_GAME_OVER, false);
                GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
                Application.LoadLevel(GameHelper.SCENE_LOADING);
                break;
            case ButtonIds.BUTTON_GAMEPAUSED_MENU:
                ShowPanel(Panels.PANEL_GAME_PAUSED, false);
                // The menu is told to open its level panel.
                GameHelper.menuButtonClickId = GameHelper.PANEL_LEVEL;
                GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
                Application.LoadLevel(GameHelper.SCENE_LOADING);
                break;
            // Opens the arrow panel and marks each arrow 1 to MAX_ARROWTYPE_COUNT - 1 as owned
            // ("light") or buyable ("add"); arrows with no button in the panel are skipped.
            case ButtonIds.BUTTON_BUYARROW0:
                panelBuyArrow.SetActiveRecursively(true);
                for (int i = 1; i < Var.MAX_ARROWTYPE_COUNT; i++)
                {
                    Transform child = panelBuyArrow.transform.Find("btArrow" + i);
                    if (child == null)
                    {
                        continue;
                    }
                    int arrowStatus = GameVar.GetArrowStatus(i);
                    if (arrowStatus >= 1)
                    {
                        child.Find("add").gameObject.SetActiveRecursively(false);
                        child.Find("light").gameObject.SetActiveRecursively(true);
                    }
                    else
                    {
                        child.Find("add").gameObject.SetActiveRecursively(true);
                        child.Find("light").gameObject.SetActiveRecursively(false);
                    }
                }
                break;
            case ButtonIds.BUTTON_BUYARROW1:
            case ButtonIds.BUTTON_BUYARROW2:
            case ButtonIds.BUTTON_BUYARROW3:
            case ButtonIds.BUTTON_BUYARROW4:
            case ButtonIds.BUTTON_BUYARROW5:
            case ButtonIds.BUTTON_BUYARROW6:
            case ButtonIds.BUTTON_BUYARROW7:
            case ButtonIds.BUTTON_BUYARROW8:
            case ButtonIds.BUTTON_BUYARROW9:
                // The arrow index is the offset from BUTTON_BUYARROW0, so the BUTTON_BUYARROW ids
                // must stay consecutive. An owned arrow is equipped at once; otherwise the
                // purchase warning opens.
                int arrowIndex = (int)buttonIds - (int)ButtonIds.BUTTON_BUYARROW0;
                if (GameVar.GetArrowStatus(arrowIndex) >= 1)
                {
                    GameVar.SetEquipStatus(1, arrowIndex, 2);
                    playerAiming.ChangeArrowIndex(arrowIndex);
                    panelBuyArrow.SetActiveRecursively(false);
                    ShowEffectStatus();
                    if (panelSuggestArrow != null) {
                        panelSuggestArrow.SetActiveRecursively(false);
                    }
                }
                else
                {
                    // BUTTON_BUYARROW3 gives warnType 4 + 1 + 2 = 7, which the OK handler turns
                    // back into arrow 3.
                    warnType = WARN_TYPE_SHOP_EQUIP + 1 + ((int)buttonIds - (int)ButtonIds.BUTTON_BUYARROW1);
                    ShowPanel(Panels.PANEL_WARNING, true);
                }
                break;
            case ButtonIds.BUTTON_BUYARROWPANEL:
                panelBuyArrow.gameObject.SetActiveRecursively(false);
                break;
            case ButtonIds.BUTTON_SCORE_BOARD_PANEL:
                ShowScoreBoard(false);
                break;
            // The buy-tutorial buttons equip their item directly; this handler makes no coin or
            // ownership check.
            case ButtonIds.BUTTON_TUTORIAL_BUY_0:
                panelTutorial.SetActiveRecursively(false);
                playerAiming.SetHasEquipNavigator(true);
                ShowEffectStatus();
                break;
            case ButtonIds.BUTTON_TUTORIAL_BUY_1:
                panelTutorial.SetActiveRecursively(false);
                playerAiming.SetHasEquipStabilizer(true);
                ShowEffectStatus();
                break;
            case ButtonIds.BUTTON_TUTORIAL_BUY_2:
                GameVar.SetEquipStatus(1, 9, 2);
                panelTutorial.SetActiveRecursively(false);
                playerAiming.ChangeArrowIndex(9);
                panelBuyArrow.SetActiveRecursively(false);
                ShowEffectStatus();
                break;
            // An owned navigator is equipped; otherwise the warning offers to buy it, and its OK
            // handles the purchase.
            case ButtonIds.BUTTON_NAVIGATOR:
                if (GameVar.GetPartsStatus(Var.EQUIP_NAVIGATOR_INDEX) >= 1)
                {
                    playerAiming.SetHasEquipNavigator(true);
                    ShowEffectStatus();
                }
                else
                {
                    warnType = WARN_TYPE_NAVIGATOR;
                    ShowPanel(Panels.PANEL_WARNING, true);
                }
                break;
            case ButtonIds.BUTTON_STABILISER:
                if (GameVar.GetPartsStatus(Var.EQUIP_STABILITY_INDEX) >= 1)
                {
                    playerAiming.SetHasEquipStabilizer(true);
                    ShowEffectStatus();
                }
                else
                {
                    warnType = WARN_TYPE_STABILIZER;
                    ShowPanel(Panels.PANEL_WARNING, true);
                }
                break;
            // Cancel closes the warning and the arrow panel; after the help-button tutorial it
            // still returns to the menu.
            case ButtonIds.BUTTON_DIALOG_WARN_CANCEL:
                ShowPanel(Panels.PANEL_WARNING, false);
                panelBuyArrow.SetActiveRecursively(false);
                if (warnType == WARN_TYPE_TUTORIAL)
                {
                    GameHelper.NEXTSCENE = GameHelper.SCENE_MENU;
                    Application.LoadLevel(GameHelper.SCENE_LOADING);
                }
                break;
            case ButtonIds.BUTTON_GAMEOVER_COIN:
                ShowPanel(Panels.PANEL_PURCHASE, true);
                break;
            case ButtonIds.BUTTON_SOUND:
                bool musicOn = !GameVar.GetMusicOn();
                GameVar.SetMusicOn(musicOn);
                SetSoundButtonStatus(musicOn);
                MusicManager.GetInstance().SetMusicOn(musicOn);
                break;
            case ButtonIds.BUTTON_MUSIC:
                bool soundOn = !GameVar.GetSoundOn();
                GameVar.SetSoundOn(soundOn);
                SetMusicButtonStatus(soundOn);
                break;
            // After a loss the shop opens on arrows, after a win on bows, each at item 1.
            case ButtonIds.BUTTON_GAMEOVER_SHOP:
                GameHelper.shopFrom = GameHelper.SCENE_GAME;
                GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
                GameHelper.menuButtonClickId = GameHelper.PANEL_SHOP;
                if (!isGameWin) {
                    GameHelper.shopArrowIndex = 1;
                    GameHelper.shopButtonId = Var.BUTTON_ARROW;
                } else {
                    GameHelper.shopBowIndex = 1;
                    GameHelper.shopButtonId = Var.BUTTON_BOW;
                }
                Application.LoadLevel(GameHelper.SCENE_LOADING);
                break;
            // Leaving after an online game tells NetManager the match has ended, then opens the VS
            // panel in the menu scene.
            case ButtonIds.BUTTON_VSONLINE_BACK:
				NetManager.Instance().Leave(Var.PVP_LEAVE_AFTER_GAME);
				GameHelper.menuButtonClickId = GameHelper.PANEL_VS_ONLINE;
				GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
			    Application.LoadLevel(GameHelper.SCENE_LOADING);
                break;
            case ButtonIds.BUTTON_VSONLINE_REMATCH:
                // A rematch needs enough coins for another entry fee; the button is disabled once
                // the request is sent.
                if (GameVar.GetUserCoins() >= GameVar.EntryFee)
                {
                    NetManager.Instance().Rematch();
                    panelVSOnlineGameOver.Find("btRematch").GetComponent<UIButton>().isEnabled = false;           
                }
                else
                {
                    ShowPanel(Panels.PANEL_PURCHASE, true);
                }
                break;
            case ButtonIds.BUTTON_VSONLINE_COIN:
                ShowPanel(Panels.PANEL_PURCHASE, true);
                break;
            case ButtonIds.BUTTON_VSONLINE_SHOP:
                GameHelper.menuButtonClickId = GameHelper.PANEL_SHOP;
                GameHelper.shopButtonId = Var.BUTTON_BOW;
                GameHelper.shopBowIndex = 1;
                GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
                Application.LoadLevel(GameHelper.SCENE_LOADING);
                break;
            case ButtonIds.BUTTON_VSONLINE_ACCEPT:
                NetManager.Instance().Accept(true);
                GameHelper.DismissDialog(panelVSOnlineRematch.gameObject);
                break;
            case ButtonIds.BUTTON_VSONLINE_REJECT:
                NetManager.Instance().Accept(false);
                RejectRematch();
                GameHelper.DismissDialog(panelVSOnlineRematch.gameObject);
                break;
            // The free-video button hides once used, and the entry fee is passed as the ad type
            // before the ad shows.
            case ButtonIds.BUTTON_VSONLINE_FREEVIDEO:
				if (buttonFreeVideo != null) {
					buttonFreeVideo.gameObject.SetActiveRecursively(false);
				}
                Platform.UnityAdsType = GameVar.EntryFee;
                Platform.ShowUnityAds();
                break;
            // OK on the warning acts on warnType: buy and equip the navigator, stabiliser or an
            // arrow when coins allow (otherwise open purchase), or go to the menu, the bow shop or
            // out of the online match. SetEquipStatus takes 2 as its first argument for parts and
            // 1 for arrows.
            case ButtonIds.BUTTON_DIALOG_WANR_OK:
                ShowPanel(Panels.PANEL_WARNING, false);
                if (warnType == WARN_TYPE_NAVIGATOR)
                {
                    if (GameVar.GetUserCoins() >= Var.partsPrices[Var.EQUIP_NAVIGATOR_INDEX])
                    {
                        GameVar.SaveCoins(-Var.partsPrices[Var.EQUIP_NAVIGATOR_INDEX]);
                        GameVar.SetEquipStatus(2, Var.EQUIP_NAVIGATOR_INDEX, 2);
                        playerAiming.SetHasEquipNavigator(true);
                        ShowEffectStatus();
                        Platform.FlurryLogEvent(4000);
                    }
                    else
                    {
                        ShowPanel(Panels.PANEL_PURCHASE, true);
                    }
                }
                else if (warnType == WARN_TYPE_STABILIZER) {
                    if (GameVar.GetUserCoins() >= Var.partsPrices[Var.EQUIP_STABILITY_INDEX])
                    {
                        GameVar.SaveCoins(-Var.partsPrices[Var.EQUIP_STABILITY_INDEX]);
                        GameVar.SetEquipStatus(2, Var.EQUIP_STABILITY_INDEX, 2);
                        playerAiming.SetHasEquipStabilizer(true);
                        ShowEffectStatus();
                        Platform.FlurryLogEvent(4001);
                        ShowTextEffect();
                    }
                    else
                    {
                        ShowPanel(Panels.PANEL_PURCHASE, true);
                    }
                } else if (warnType >= (WARN_TYPE_SHOP_EQUIP + 1) && warnType <= (WARN_TYPE_SHOP_EQUIP + 9)) {
                    // Arrow index back from the code: warnType 7 gives (7 - 5) + 1 = 3.
                    int buyArrowIndex = (warnType - (WARN_TYPE_SHOP_EQUIP + 1)) + 1;
                    if (GameVar.GetUserCoins() >= Var.arrowPrices[buyArrowIndex])
                    {
                        GameVar.SaveCoins(-Var.arrowPrices[buyArrowIndex]);
                        GameVar.SetEquipStatus(1, buyArrowIndex, 2);
						playerAiming.ChangeArrowIndex(buyArrowIndex);
                        panelBuyArrow.SetActiveRecursively(false);
                        ShowEffectStatus();
                        if (panelSuggestArrow != null) {
                            panelSuggestArrow.SetActiveRecursively(false);
                        }
                        Platform.FlurryLogEvent(Var.EVNET_SHOP_ARROW + buyArrowIndex);
                    }
                    else
                    {
                        ShowPanel(Panels.PANEL_PURCHASE, true);
                    }
                }
                else if (warnType == WARN_TYPE_TUTORIAL)
                {
                    GameHelper.NEXTSCENE = GameHelper.SCENE_MENU;
                    Application.LoadLevel(GameHelper.SCENE_LOADING);
                }
                else if (warnType == WARN_TYPE_SHOP_BOW)
                {
                    GameHelper.shopFrom = GameHelper.SCENE_GAME;
                    GameHelper.menuButtonClickId = GameHelper.PANEL_SHOP;
                    // Picks the first bow from index 1 that reaches the target within 0.1 units;
                    // with none reaching, the shop opens on bow 1.
                    int shopBowIndex = 1;
                    for (int i = 1; i < Var.MAX_BOWTYPE_COUNT; i++)
                    {
                        if (Var.bowDistance[i] + 0.1f >= targetTransform.position.z)
                        {
                            shopBowIndex = i;
                            break;
                        }
                    }
                    GameHelper.shopButtonId = Var.BUTTON_BOW;
                    GameHelper.shopBowIndex = shopBowIndex;
                    GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
                    Application.LoadLevel(GameHelper.SCENE_LOADING);
                }
                else if (warnType == WARN_TYPE_OFFLINE)
                {
                    // A gameResult of -1 means the online game is still running, so NetManager is
                    // told whether the player left during or after it; the scene's play count is
                    // then recorded.
                    if (GameVar.gameResult == -1)
                    {
                        NetManager.Instance().Leave(Var.PVP_LEAVE_IN_GAME);
                    }
                    else
                    {
                        NetManager.Instance().Leave(Var.PVP_LEAVE_AFTER_GAME);
                    }
                    GameVar.SetScenePlayCount(sceneCurrentIndex);
                    GameHelper.menuButtonClickId = GameHelper.PANEL_VS_ONLINE;
                    GameHelper.NEXTSCENE = GameHelper.SCENE_LEVEL;
                    Application.LoadLevel(GameHelper.SCENE_LOADING);
                }
                break;
        }
    }
    /// <summary>
    /// Sets the music button sprite on the pause panel for the current mode, Single using the
    /// normal layout and the others the VS layout.
    /// </summary>
    private void SetMusicButtonStatus(bool musicOn) {
		UISprite mMusic = null;
		if (GameVar.gameMode == GameMode.Single) {
			mMusic = panelGamePaused.transform.Find ("panelNormal/btMusic").GetComponent<UISprite> ();
		} else {
			mMusic = panelGamePaused.transform.Find ("panelVS/btMusic").GetComponent<UISprite> ();
		}
		if (musicOn) {
			mMusic.GetComponent<UISprite>().spriteName = "btmusic";
			mMusic.GetComponent<UIButton>().normalSprite = "btmusic";
		} else {
			mMusic.GetComponent<UISprite>().spriteName = "btmusicx";
			mMusic.GetComponent<UIButton>().normalSprite = "btmusicx";
		}
    }
    /// <summary>
    /// Sets the sound button sprite on the pause panel in the same way, choosing the normal or VS
    /// layout by mode.
    /// </summary>
    private void SetSoundButtonStatus(bool soundOn) {
		UISprite mSound = null;
		if (GameVar.gameMode == GameMode.Single) {
			mSound = panelGamePaused.transform.Find ("panelNormal/btSound").GetComponent<UISprite> ();
		} else {
			mSound = panelGamePaused.transform.Find ("panelVS/btSound").GetComponent<UISprite> ();
		}
		if (soundOn) {
			mSound.GetComponent<UISprite>().spriteName = "btsound";
			mSound.GetComponent<UIButton>().normalSprite = "btsound";
		} else {
			mSound.GetComponent<UISprite>().spriteName = "btsoundx";
			mSound.GetComponent<UIButton>().normalSprite = "btsoundx";
		}
    }
    /// <summary>
    /// Connects every button to OnButtonClick with its id. The child paths must match the prefab
    /// hierarchy, and several game-over variants share the same id so any of them acts alike.
    /// </summary>
    private void InitButtonIds()
    {
        GameHelper.InitButtonClickListener(panelGameBegin.transform.Find("panel/BtOK"), ButtonIds.BUTTON_GAMESTART_OK, this);
        GameHelper.InitButtonClickListener(panelBuyCoins.transform.Find("panel/BtOK"), ButtonIds.BUTTON_BUYCOINS_OK, this);
        GameHelper.InitButtonClickListener(panelBuyCoins.transform.Find("panel/BtClose"), ButtonIds.BUTTON_BUYCOINS_CANCEL, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/reward/BtMenu"), ButtonIds.BUTTON_GAMEOVER_MENU, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/lose/BtMenu"), ButtonIds.BUTTON_GAMEOVER_MENU, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/win/BtMenu"), ButtonIds.BUTTON_GAMEOVER_MENU, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/reward/BtNext"), ButtonIds.BUTTON_GAMEOVER_NEXT, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/win/BtNext"), ButtonIds.BUTTON_GAMEOVER_NEXT, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/lose/BtRetry"), ButtonIds.BUTTON_GAMEOVER_RETRY, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/win/BtRetry"), ButtonIds.BUTTON_GAMEOVER_RETRY, this);
        GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/reward/BtRetry"), ButtonIds.BUTTON_GAMEOVER_RETRY, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelVS/BtResume"), ButtonIds.BUTTON_GAMEPAUSED_RESUME, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelVS/BtRetry"), ButtonIds.BUTTON_GAMEPAUSED_RETRY, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelVS/BtMenu"), ButtonIds.BUTTON_GAMEPAUSED_MENU, this);

        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelVS/btMusic"), ButtonIds.BUTTON_MUSIC, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelVS/btSound"), ButtonIds.BUTTON_SOUND, this);

        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelNormal/BtResume"), ButtonIds.BUTTON_GAMEPAUSED_RESUME, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelNormal/BtRetry"), ButtonIds.BUTTON_GAMEPAUSED_RETRY, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelNormal/BtMenu"), ButtonIds.BUTTON_GAMEPAUSED_MENU, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelNormal/btMusic"), ButtonIds.BUTTON_MUSIC, this);
        GameHelper.InitButtonClickListener(panelGamePaused.transform.Find("panelNormal/btSound"), ButtonIds.BUTTON_SOUND, this);
        GameHelper.InitButtonClickListener(buttonPause, ButtonIds.BUTTON_GAMEPAUSE, this);
        GameHelper.InitButtonClickListener(buttonNavigator, ButtonIds.BUTTON_NAVIGATOR, this);
        GameHelper.InitButtonClickListener(buttonStabiliser, ButtonIds.BUTTON_STABILISER, this);

		GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/win/panelBuy/btshop"), ButtonIds.BUTTON_GAMEOVER_SHOP, this);
		GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/lose/panelBuy/btshop"), ButtonIds.BUTTON_GAMEOVER_SHOP, this);
		GameHelper.InitButtonClickListener(panelGameOver.transform.Find("panel/reward/panelBuy/btshop"), ButtonIds.BUTTON_GAMEOVER_SHOP, this);
        GameHelper.InitButtonClickListener(dialogWarning.transform.Find("panel/BtOK"), ButtonIds.BUTTON_DIALOG_WANR_OK, this);
        GameHelper.InitButtonClickListener(dialogWarning.transform.Find("panel/BtClose"), ButtonIds.BUTTON_DIALOG_WARN_CANCEL, this);
        GameHelper.InitButtonClickListener(panelTutorial.transform.Find("panel/btNavigator"), ButtonIds.BUTTON_TUTORIAL_BUY_0, this);
        GameHelper.InitButtonClickListener(panelTutorial.transform.Find("panel/btStabiliser"), ButtonIds.BUTTON_TUTORIAL_BUY_1, this);
        GameHelper.InitButtonClickListener(panelTutorial.transform.Find("panel/btArrow"), ButtonIds.BUTTON_TUTORIAL_BUY_2, this);
        GameHelper.InitButtonClickListener(panelBuyArrow, ButtonIds.BUTTON_BUYARROWPANEL, this);
        GameHelper.InitButtonClickListener(buttonScoreBoard, ButtonIds.BUTTON_SCORE_BOARD, this);
        GameHelper.InitButtonClickListener(panelScoreBoard.transform.Find("hide"), ButtonIds.BUTTON_SCORE_BOARD_PANEL, this);
        // The whole VS game-over panel is itself a back button, so a tap outside its buttons also
        // leaves the match.
        GameHelper.InitButtonClickListener(panelVSOnlineGameOver, ButtonIds.BUTTON_VSONLINE_BACK, this);
        GameHelper.InitButtonClickListener(panelVSOnlineGameOver.Find("btBack"), ButtonIds.BUTTON_VSONLINE_BACK, this);
        GameHelper.InitButtonClickListener(panelVSOnlineGameOver.Find("btRematch"), ButtonIds.BUTTON_VSONLINE_REMATCH, this);
        GameHelper.InitButtonClickListener(panelVSOnlineGameOver.Find("btShop"), ButtonIds.BUTTON_VSONLINE_SHOP, this);
        GameHelper.InitButtonClickListener(panelVSOnlineGameOver.Find("btCoin"), ButtonIds.BUTTON_VSONLINE_COIN, this);
        GameHelper.InitButtonClickListener(panelVSOnlineGameOver.Find("btFreeVideo"), ButtonIds.BUTTON_VSONLINE_FREEVIDEO, this);
        GameHelper.InitButtonClickListener(panelVSOnlineRematch.Find("panel/BtOK"), ButtonIds.BUTTON_VSONLINE_ACCEPT, this);
        GameHelper.InitButtonClickListener(panelVSOnlineRematch.Find("panel/BtClose"), ButtonIds.BUTTON_VSONLINE_REJECT, this);

        GameHelper.InitButtonClickListener(buttonPlayerMine, ButtonIds.BUTTON_HEAD_MINE, this);
        GameHelper.InitButtonClickListener(buttonPlayerOppo, ButtonIds.BUTTON_HEAD_OPPO, this);
        GameHelper.InitButtonClickListener(buttonChat, ButtonIds.BUTTON_VSONLINE_CHAT, this);
        GameHelper.InitButtonClickListener(buttonPlayerOppoGameOver, ButtonIds.BUTTON_HEAD_OPPO, this);
        // Arrow button i gets BUTTON_BUYARROW0 + i, so the order of buttonBuyArrows must follow
        // arrow indexes.
        for (int i = 0; i < buttonBuyArrows.Length; i++)
        {
            GameHelper.InitButtonClickListener(buttonBuyArrows[i], (ButtonIds)((int)ButtonIds.BUTTON_BUYARROW0 + i), this);
        }

        GameHelper.InitButtonClickListener(buttonAdjustPause, ButtonIds.BUTTON_ADJUST_PAUSE, this);
        GameHelper.InitButtonClickListener(buttonAdjustPre, ButtonIds.BUTTON_ADJUST_PRE, this);
        GameHelper.InitButtonClickListener(buttonAdjustNext, ButtonIds.BUTTON_ADJUST_NEXT, this);
    }
}
