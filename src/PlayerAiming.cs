/*
 * Drives the player's bow aim, the shot, the arrow's flight and the shown result for each round,
 * plus a two-sided chat bubble queue. Each frame Update shows the right character model, runs the
 * countdown, then acts on gameController.arrowState, while HandleTouchEvent moves that state
 * through Prepare, Idle, StartTouching and Touching on mouse input. A drag becomes
 * aimTargetVelocity, which UpdateArrowDirection eases into aimVelocity and turns into a clamped
 * look point for this transform. StartFire projects the aiming sign onto the target's depth,
 * applies wind or the navigator, scores the shot and builds an interpolator that UpdateFiring
 * steps until it switches to Dead, where the result is shown once. In online versus mode the
 * opponent's aim and shot arrive through GameVar fields and SetVsTarget, and the local aim is sent
 * through NetManager at most every 100 ms.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PlayerAiming : MonoBehaviour
{
	/// <summary>
	/// Indexed by chat side, 0 for left and 1 for right, so it needs at least two labels.
	/// </summary>
	public UILabel[] textChat;

	/// <summary>
	/// Capacity of each side's chat queue; ShowChatByText drops messages once a side holds this
	/// many.
	/// </summary>
	private const int LENGTH_PENDING = 10;

	public UILabel shoot_result;
	public UILabel textTimeCountingDown;
	public UILabel textTimeCountingDownVs;

	public UISprite spriteTimeCountingDown;
	public UISprite spriteTimeCountingDownVs;

	public GameObject textConnectionIsSlow;

	public GameController gameController;
	public Transform arrowTransform;
	/// <summary>
	/// Child of the main arrow found in Awake; ArrowClone copies its pose onto the clone's own
	/// tail.
	/// </summary>
	private Transform arrowTail;

	public Transform targetTransform;

	/// <summary>
	/// Screen position where the current drag began; UpdateAimVelocity measures the drag offset
	/// from it.
	/// </summary>
	private Vector3 touchInitPos = new Vector3 ();
	/// <summary>
	/// aimVelocity chases aimTargetVelocity each frame in UpdateArrowDirection; the target comes
	/// from the drag or from the random idle wobble.
	/// </summary>
	private Vector3 aimVelocity = new Vector3 ();
	private Vector3 aimTargetVelocity = new Vector3 ();
	/// <summary>
	/// Largest magnitude aimTargetVelocity may reach, and the base of the idle wobble amplitude.
	/// </summary>
	private float aimVelocityLength = 10;
	/// <summary>
	/// How far ahead along transform.forward the look point is placed before the aim offset is
	/// added.
	/// </summary>
	private float arrowLength = 0.82f;

	// Second arrow
	public ArrowFollow arrowFollowSecond;

	private PlayerAnimation playerAnimation;

	public CameraMove cameraSlowMoveEffect;

	private ShakeEffect targetShakeEffect;
	private TargetSetPosition targetSetPosition;

	// Serialize

	public float aimTargetSpeed = 1.0f;

	/// <summary>
	/// Pixels of drag that give a full aimVelocityLength; with 250, a 125 px drag gives half speed.
	/// Awake replaces the value from PlayerPrefs.
	/// </summary>
	public float aimTouchScale = 250.0f;

	/// <summary>
	/// Scales aimVelocity into a per-frame look point shift through the 0.00001 factor in
	/// UpdateArrowDirection.
	/// </summary>
	public float velocityMax = 40.0f;
	public float flyingSpeed = 1.2f;
	public float speedRange = 20.0f;
	public float maxSpeedRange = 80.0f;
	public float touchScaleRange = 400.0f;

	/// <summary>
	/// Seconds allowed for one aim; Init sets it per game mode.
	/// </summary>
	public float TIME_TOTAL = 10.0f;

	/// <summary>
	/// While aiming, the aiming sign's position; while flying, the arrow's current position.
	/// </summary>
	private Vector3 lastAimPosition;

	/// <summary>
	/// Aim sign projected to the target's depth; UpdateFiring pulls it toward
	/// targetAimAdjustPosition during flight.
	/// </summary>
	private Vector3 targetAimPosition;
	/// <summary>
	/// Final landing point after wind, navigator, ground clipping or the opponent's received aim.
	/// </summary>
	private Vector3 targetAimAdjustPosition;
	/// <summary>
	/// Only set on a miss in StartFire; the Dead state and the arrow clones use it to keep a missed
	/// arrow moving.
	/// </summary>
	private Vector3 missDriftVelocity;

	/// <summary>
	/// Captured in Awake before any shot moves the arrow; every flight starts here.
	/// </summary>
	private Vector3 startArrowPosition;
	/// <summary>
	/// Direction ResetPlayerAiming faces, slightly right of and above straight ahead.
	/// </summary>
	private Vector3 targetOffset = new Vector3 (0.01f, 0.03f, 1.0f);

	/// <summary>
	/// Seconds spent aiming; when it passes TIME_TOTAL in Touching, the shot fires.
	/// </summary>
	private float timer = 0.0f;

	/// <summary>
	/// Grows every online frame and is cleared by Init; passing Var.TIME_LOST_CONNECTION while no
	/// result exists drops back to the menu.
	/// </summary>
	private float connectionTimer = 0.0f;

	private float arrowYOffset = 0.0f;

	/// <summary>
	/// Cleared by StartFire and set by ShowResult, so the Dead state shows a result once per shot
	/// and taps can only leave Dead afterwards.
	/// </summary>
	private bool showResulted;
	
	private bool isHitGround;
	
	/// <summary>
	/// Built per shot in StartFire and set to null when complete, which stops UpdateFiring.
	/// </summary>
	Interpolator arrowInterpolator;

	// For vs mode
	private string[,] pending_chat = new string[2, LENGTH_PENDING];
	private int[] pending_chat_top = new int[2];

	/// <summary>
	/// Its radius is resized in CalculateVSTargetAngles so a raycast toward the camera lands at the
	/// aiming sign's distance.
	/// </summary>
	private SphereCollider mSphereCollider;

	// Arrow list - adjaust main arrow position
	public List<ArrowTypeChanger> arrowTypeChangerList = new List<ArrowTypeChanger> ();
	public GameObject[] arrowMaterials;
	public Rotator arrowFollowSecondRotator;

	/// <summary>
	/// Both indices select entries in the Var tables for stability, aim speed and bow range.
	/// </summary>
	private int equipArrowIndex = 0;
	private int equipBowIndex = 0;

	// Player changer
	public GameObject playerMale;
	public GameObject playerFemale;
	public GameObject playerBody;
	public GameObject playerArrowPackage;

	public PlayerChangeEquiptment playerFemaleEquip;

	/// <summary>
	/// Indexed by GetCharacterIndex when the male rig is shown outside Prepare and Flying.
	/// </summary>
	public Material[] handMaterials;

	private SkinnedMeshRenderer handRenderer;

	public Transform aimingSignTransform;

	// Singleton
	private static PlayerAiming _instance;

	/// <summary>
	/// One-shot items: ShowResult clears both flags after the shot that used them.
	/// </summary>
	private bool hasEquipNavigator;
	private bool hasEquipStabilizer;

	/// <summary>
	/// Seconds left before online mode moves on after a result; set to 2.5 when the result appears.
	/// </summary>
	private float timeDeadFloating = 0.0f;

	public void SetAimingSignTransform (Transform aimSign)
	{
		aimingSignTransform = aimSign;
	}

	public static PlayerAiming Instance ()
	{
		return _instance;
	}

	/// <summary>
	/// Runs before any shot so startArrowPosition records the arrow's rest pose; the PlayerPrefs
	/// reads replace the inspector values with stored tuning, defaulting to 10, 40 and 250.
	/// </summary>
	void Awake ()
	{
		PlayerAiming._instance = this;

		targetShakeEffect = targetTransform.GetComponent<ShakeEffect> ();
		targetSetPosition = targetTransform.GetComponent<TargetSetPosition> ();

		arrowTail = arrowTransform.Find ("arrowTail");
		timer = 0;

		shoot_result.text = string.Empty;

		startArrowPosition = arrowTransform.position;

		// Starts the round waiting for the first tap.
		gameController.ChangeState (GameState.Prepare);

		aimTargetSpeed = PlayerPrefs.GetFloat ("speed", 10);
		velocityMax = PlayerPrefs.GetFloat ("maxSpeed", 40);
		aimTouchScale = PlayerPrefs.GetFloat ("touchScale", 250);

		ShowArrowAndJoyStick (false);

		mSphereCollider = GetComponent<SphereCollider> ();
		
		// Every changer gets the same material array so ChangeArrow can pick a look by index.
		foreach (ArrowTypeChanger arrowTypeChanger in this.arrowTypeChangerList) {
			if (arrowTypeChanger == null) {
				continue;
			}
			
			arrowTypeChanger.arrows = this.arrowMaterials;
		}

		playerFemaleEquip = playerFemale.GetComponent<PlayerChangeEquiptment> ();

		playerAnimation = playerMale.GetComponent<PlayerAnimation> ();
		// The hand renderer sits under the male rig; Update swaps its material to match the
		// selected character.
		handRenderer = playerMale.transform.Find ("gebo").GetComponent<SkinnedMeshRenderer> ();
	}
	
	public bool HasEquipNavigator ()
	{
		return hasEquipNavigator;
	}

	public bool HasEquipStabilizer ()
	{
		return hasEquipStabilizer;
	}

	public void SetHasEquipNavigator (bool use)
	{
		hasEquipNavigator = use;
	}

	/// <summary>
	/// Enabling it raises the bow index by one and reads the aim speed ratio one step beyond that:
	/// equipped bow 2 gives equipBowIndex 3 and ratio index 4, so aimTargetSpeed is 10 times
	/// Var.bowAimSpeedRatio[4]; from index 7 up the ratio 1.5 is used. The raised equipBowIndex
	/// also sets the range check in StartFire until ShowResult restores the bow.
	/// </summary>
	public void SetHasEquipStabilizer (bool use)
	{
		hasEquipStabilizer = use;

		if (use) {
			equipBowIndex = GameVar.GetBowEquipIndex () + 1;
			int index = equipBowIndex + 1;
			aimTargetSpeed = 10f * ((index < 7) ? Var.bowAimSpeedRatio [index] : 1.5f);
		}
	}

	/// <summary>
	/// Hides both models; Update shows the right one on its next frame.
	/// </summary>
	void OnEnable ()
	{
		ChangeArrowIndex (GameVar.GetArrowIndex ());

		playerMale.SetActiveRecursively (false);
		playerFemale.SetActiveRecursively (false);
	}

	/// <summary>
	/// Aim speed is the bow's ratio times 10, so a ratio of 1.5 eases the aim at 15 per second.
	/// </summary>
	public void ChangeBowIndex (int bowIndex)
	{
		this.equipBowIndex = bowIndex;
		aimTargetSpeed = Var.bowAimSpeedRatio [equipBowIndex] * 10f;
	}

	public void ChangeArrowIndex (int arrowIndex)
	{
		this.equipArrowIndex = arrowIndex;
		
		foreach (ArrowTypeChanger arrowTypeChanger in this.arrowTypeChangerList) {
			if (arrowTypeChanger == null) {
				continue;
			}
			
			arrowTypeChanger.ChangeArrow (arrowIndex, false);
		}
	}

	void Update ()
	{
		// Used for changing player
		if (this.gameController.arrowState == GameState.Prepare ||
		    this.gameController.arrowState == GameState.Flying) {
			if (GameVar.GetCharacterIndex () == 1) {
				if (playerFemale.active == false) {
					playerFemale.SetActiveRecursively (true);

					playerFemaleEquip.DisableGlass ();

					playerMale.SetActiveRecursively (false);

					playerAnimation = playerFemale.GetComponent<PlayerAnimation> ();
				}
			} else {
				if (playerMale.active == false) {
					playerMale.SetActiveRecursively (true);
					playerFemale.SetActiveRecursively (false);

					playerAnimation = playerMale.GetComponent<PlayerAnimation> ();
				}
				playerBody.SetActiveRecursively (true);
				playerArrowPackage.SetActiveRecursively (true);
			}
		} else {
			// In every other state the male rig is shown, with the hand material of the selected
			// character.
			if (playerMale.active == false) {
				handRenderer.material = handMaterials [GameVar.GetCharacterIndex ()];

				playerMale.SetActiveRecursively (true);
				playerFemale.SetActiveRecursively (false);

				playerAnimation = playerMale.GetComponent<PlayerAnimation> ();
			}
		}

		// Pausing stops the countdown and state work, but the model switch above still runs.
		if (this.gameController.paused || GameController.timeStop) {
			return;
		}

		this.TimeCountingDown ();
		
		switch (this.gameController.arrowState) {
		    case GameState.Prepare:
			    this.ShowArrowAndJoyStick (false);
				isShooting = false;
			    break;
			// In online mode on the opponent's turn, local aiming is frozen and after 1.5 s the
			// state moves to StartTouching so the opponent's aim can play out.
			case GameState.Idle:
				timer_vsonline += Time.deltaTime;

				this.ShowArrowAndJoyStick (false);
				if (GameVar.gameMode != GameMode.VsOnline || GameVar.isMyTurn) {
					this.UpdateArrowDirection (0.5f);
				} else {
					if (timer_vsonline > 1.5f) {
						this.gameController.ChangeState (GameState.StartTouching);
					}
				}
				this.IdleAimVelocity (1.0f);
				isShooting = false;
				break;
			// Runs every frame of this state, holding the aim at its rest direction.
			case GameState.CameraMoveBack:
				this.ResetPlayerAiming ();
			    break;
			case GameState.Touching:
				this.ShowArrowAndJoyStick (false);
				
				// Timeout fires the shot; online, only the player whose turn it is fires here,
				// since the opponent's shot arrives through pvpType.
				if (this.timer > this.TIME_TOTAL) {
					if (GameVar.gameMode != GameMode.VsOnline || this.gameController.IsMyTurn ()) {
						this.StartFire ();
					}
				}
				break;
			case GameState.Flying:
			    // The arrow appears only once the fire animation has played; flyingEffect 0 and 2
			    // hide the second arrow, other effects show it with a short trail.
			    if (playerAnimation.IsFireAnimationPlayed ()) {
				    this.arrowTransform.gameObject.SetActiveRecursively(true);
				    if (flyingEffect != 0 && flyingEffect != 2) {
					    this.arrowFollowSecond.gameObject.SetActiveRecursively (true);
					    this.arrowFollowSecond.GetComponent<TrailRenderer>().time = 0.05f;
				    } else {
					    this.arrowFollowSecond.gameObject.SetActiveRecursively (false);
				    }
				    this.UpdateFiring ();
			    }

			    break;
		    case GameState.Dead:
			    // A miss keeps drifting by missDriftVelocity until it drops to y 0, spinning the
			    // second arrow only while airborne; a hit hides both because ArrowClone leaves a
			    // copy in the target.
			    if (this.score == -1) {
				    if (this.arrowTransform.position.y > 0) {
					    this.arrowTransform.position = this.arrowTransform.position
						    + Time.deltaTime * missDriftVelocity;
					    arrowFollowSecondRotator.enabled = true;
				    } else {
					    arrowFollowSecondRotator.enabled = false;
				    }
				    this.arrowTransform.gameObject.SetActiveRecursively (false);
				    this.arrowFollowSecond.gameObject.SetActiveRecursively(true);
				    this.arrowFollowSecond.GetComponent<TrailRenderer>().time = 0.5f;
			    } else {
				    this.arrowFollowSecond.gameObject.SetActiveRecursively (false);
				    this.arrowTransform.gameObject.SetActiveRecursively(false);
			    }
			    
			    // First Dead frame of the shot: leave a clone, show the result and start the 2.5 s
			    // wait.
			    if (this.showResulted == false) {
				    timeDeadFloating = 2.5f;

			    	this.ArrowClone ();
				    this.ShowResult (new Vector3 (Screen.width / 2,
				                                 Screen.height / 2 + 50,
				                                 Camera.main.transform.position.z));
			    }

				timeDeadFloating -= Time.deltaTime;

				// Online after the wait: end the game if a result exists, otherwise start a
				// buffered next round only if its index is ahead, then reset the index to -1 so it
				// is applied once.
				if (GameVar.gameMode == GameMode.VsOnline && timeDeadFloating < 0) {
					if (GameVar.gameResult != -1) {
						gameController.CheckGameEnd ();
					} else {
						if (GameVar.pvpNextRoundIndex != -1 && GameVar.pvpNextRoundIndex > GameVar.roundIndex) {
							GameVar.isMyTurn = GameVar.pvpNextIsMyTurn;
						
							GameVar.roundIndex = GameVar.pvpNextRoundIndex;
							GameVar.vsOnlineData = GameVar.pvpNextRoundData;
							if (GameVar.pvpNextRoundData != null) {
								GameVar.airSpeed = GameVar.pvpNextRoundData.WindSpeed;
							} else {
								GameVar.airSpeed = 0;
							}

							gameController.StartVsOnlineRound ();

							// Prepare for next round
							GameVar.pvpNextRoundIndex = -1;
						}
					}
				}

			    break;
		}

		// Each message in GameVar.pvpType is consumed once and reset to -1. With no message the
		// opponent's aim wobbles with amplitude 10 * 0.5 / 20 = 0.25; an aiming message eases the
		// local angles toward GameVar.pvpAimPos by deltaTime per frame; a shoot message fires.
		if (GameVar.gameMode == GameMode.VsOnline && !GameVar.isMyTurn) {
			if (GameVar.pvpType == -1) {
				float velocityIdle = this.aimVelocityLength * 0.5f / 20;
				this.aimTargetVelocity = new Vector3 (UnityEngine.Random.Range (-velocityIdle, velocityIdle), UnityEngine.Random.Range (-velocityIdle, velocityIdle), 0);
				this.UpdateArrowDirection(0.5f);
			} else if (GameVar.pvpType == Var.PVP_TYPE_AIMING) {
				ChangeArrowIndex (GameVar.pvpArrowIndex);
				transform.localEulerAngles = Vector3.Lerp (transform.localEulerAngles, GameVar.pvpAimPos, Time.deltaTime);
			} else if (GameVar.pvpType == Var.PVP_TYPE_SHOOT) {
				ChangeArrowIndex (GameVar.pvpArrowIndex);
				StartFire ();
			}

			GameVar.pvpType = -1;
		}
	}

	public void HandleTouchEvent ()
	{
		switch (this.gameController.arrowState) {
			// A tap here only moves to Idle; aiming starts on the next press.
			case GameState.Prepare:
			    if (Input.GetMouseButtonDown(0)) {
					this.gameController.ChangeState(GameState.Idle);
				}
				break;
			case GameState.Idle:
			    if (Input.GetMouseButtonDown(0)) {
					RecordTouchStartPosition ();
				    this.gameController.ChangeState(GameState.StartTouching);
			    }
			    break;
		    case GameState.StartTouching:
			    // Releasing before reaching Touching cancels the aim without firing.
			    if (Input.GetMouseButtonUp(0)) {	// Cancel aiming
				    this.gameController.ChangeState(GameState.Idle);
			    }
			    
			    if (Input.GetMouseButtonDown(0)) {
			    	RecordTouchStartPosition ();
			    }

			    if (Input.GetMouseButton(0)) {
					this.UpdateAimVelocity(Input.mousePosition);
					this.IdleAimVelocity(0.5f);
					this.UpdateArrowDirection(1.0f);

					// DateTime ticks are 100 ns, so 10000 * 100 ticks is 100 ms between aim
					// uploads.
					if (GameVar.gameMode == GameMode.VsOnline && GameVar.isMyTurn) {
						long now = System.DateTime.Now.Ticks;
						if (now - lastUploadAimingTime > 10000 * 100) {	// Upload aiming from client, per 100ms
							lastUploadAimingTime = now;

							NetManager.Instance().Pvp (transform.localEulerAngles, GameVar.roundIndex, Var.PVP_TYPE_AIMING, equipArrowIndex);
						}
					}
			    }
			    break;
		    case GameState.Touching:
			    if (Input.GetMouseButtonDown(0)) {
			    	RecordTouchStartPosition ();
			    }

			    if (Input.GetMouseButton(0)) {
				    this.UpdateAimVelocity(Input.mousePosition);
				    this.IdleAimVelocity(0.5f);
				    this.UpdateArrowDirection(1.0f);
					
				if (GameVar.gameMode == GameMode.VsOnline && GameVar.isMyTurn) {
						long now = System.DateTime.Now.Ticks;
						if (now - lastUploadAimingTime > 10000 * 100) {	// Upload aiming from client, per 100ms
							lastUploadAimingTime = now;

							NetManager.Instance().Pvp (transform.localEulerAngles, GameVar.roundIndex, Var.PVP_TYPE_AIMING, equipArrowIndex);
						}
					}
			    }

			    // In Touching, releasing the press fires the shot.
			    if (Input.GetMouseButtonUp(0)) {
				    this.StartFire ();
			    }
				break;
			case GameState.Dead:
			    // Offline only, and only after the result is shown, a release moves on to
			    // CameraMoveBack.
			    if (GameVar.gameMode != GameMode.VsOnline && showResulted && Input.GetMouseButtonUp(0)) {	// Finished
			    	shoot_result.text = string.Empty;
			    	gameController.ChangeState (GameState.CameraMoveBack);
			    }
			    break;
		}
	}

	/// <summary>
	/// Zeroing both velocities makes each new drag start from a still aim.
	/// </summary>
	private void RecordTouchStartPosition ()
	{
		Vector3 mousePos = Input.mousePosition;
		touchInitPos.Set (mousePos.x, mousePos.y, 0);
		aimTargetVelocity.Set (0, 0, 0);
		aimVelocity.Set (0, 0, 0);
	}

	private void TimeCountingDown ()
	{
		// Online, the countdown runs in Idle, StartTouching and Touching for both players and
		// fills both sprites. The format "#.0" drops the leading zero below 1, so 0.5 prints ".5"
		// and the prepended '0' gives "0.5".
		if (GameVar.gameMode == GameMode.VsOnline) {
			// Enemy's time countdown
			if (this.gameController.arrowState == GameState.Idle ||
				this.gameController.arrowState == GameState.StartTouching ||
				this.gameController.arrowState == GameState.Touching) {
				this.timer += Time.deltaTime;
					
				float timeLeft = TIME_TOTAL - this.timer;
				timeLeft = Mathf.Clamp (timeLeft, 0f, TIME_TOTAL);
					
				this.spriteTimeCountingDown.fillAmount = timeLeft / TIME_TOTAL;

				this.spriteTimeCountingDownVs.fillAmount = timeLeft / TIME_TOTAL;
		
				if (timeLeft < 1) {
					this.textTimeCountingDownVs.text = '0' + string.Format ("{0:#.0}", timeLeft);
				} else {
					this.textTimeCountingDownVs.text = string.Format ("{0:#.0}", timeLeft);
				}
			}

			// Returns in both cases, so the offline countdown below never runs online.
			connectionTimer += Time.deltaTime;

			// Network is too slow
			if ((GameVar.gameResult == -1 && connectionTimer > Var.TIME_LOST_CONNECTION) || !Platform.IsNetworkAccess ()) {
				LogUtils.w ("====== lost connection:! ======");

				Platform.checkNetwork = true;
				Platform.ShowToast (Var.TOAST_ID_LOST_CONNECTION);
				
				NetConnect.Instance ().Close_Connection (true);
				NetManager.Instance ().Connect (false);

				GameHelper.NEXTSCENE = GameHelper.SCENE_MENU;
				Application.LoadLevel (GameHelper.SCENE_LOADING);
			
				return;
			}

			return;
		}

		// Offline the timer only runs in Touching and is reset in the states before it, so each
		// aim gets the full TIME_TOTAL.
		switch (this.gameController.arrowState) {
			case GameState.Prepare:
			case GameState.Idle:
			case GameState.StartTouching:
			case GameState.CameraMoveBack:
				this.timer = 0;
					
				textTimeCountingDown.text = string.Format ("{0:#.0}", TIME_TOTAL);
					
				spriteTimeCountingDown.fillAmount = 1;
				break;
			case GameState.Touching:
				this.timer += Time.deltaTime;
				
				float timeLeft = TIME_TOTAL - this.timer;
				timeLeft = Mathf.Clamp (timeLeft, 0f, TIME_TOTAL);
				
				this.spriteTimeCountingDown.fillAmount = timeLeft / TIME_TOTAL;

				if (timeLeft < 1) {
					this.textTimeCountingDown.text = '0' + string.Format ("{0:#.0}", timeLeft);
				} else {
					this.textTimeCountingDown.text = string.Format ("{0:#.0}", timeLeft);
				}
				break;
		}
	}

	/// <summary>
	/// A new random target is chosen only once aimVelocity has come within 0.01 of the old one,
	/// which makes the aim wander. With aimVelocityLength 10, ratio 1 gives a range of plus or
	/// minus 0.5 per axis and ratio 0.5 gives 0.25.
	/// </summary>
	private void IdleAimVelocity (float ratio)
	{
		if (Vector3.Distance (aimTargetVelocity, aimVelocity) < 0.01f) {
			float velocityIdle = (aimVelocityLength * ratio / 20);
			aimTargetVelocity = new Vector3 (UnityEngine.Random.Range (-velocityIdle, velocityIdle),
			                                 UnityEngine.Random.Range (-velocityIdle, velocityIdle), 0);
		}
	}

	/// <summary>
	/// With scale 250 and length 10, a 125 px drag right gives (5, 0, 0), ratio 0.5, and stays (5,
	/// 0, 0); a 500 px drag gives 20, which is cut to length 10. No drag gives a zero vector.
	/// </summary>
	private void UpdateAimVelocity (Vector3 touchNowPos)
	{
		Vector3 touchOffset = touchNowPos - this.touchInitPos;

		this.aimTargetVelocity = aimVelocityLength * (touchOffset / aimTouchScale);
		this.aimTargetVelocity.z = 0;

		float ratio = 0f;
		// Normalize speed when moving too fast
		if (this.aimTargetVelocity.magnitude > aimVelocityLength) {
			this.aimTargetVelocity = this.aimTargetVelocity.normalized * aimVelocityLength;
			ratio = 1f;
		} else {
			ratio = this.aimTargetVelocity.magnitude / aimVelocityLength;
		}

		ratio = Mathf.Clamp (ratio, 0f, 1f);
		this.aimTargetVelocity = this.aimTargetVelocity.normalized * aimVelocityLength * ratio;
	}

	/// <summary>
	/// Easing factor is ratio * aimTargetSpeed * deltaTime, for example 1 * 10 * 0.016 = 0.16 of
	/// the gap per frame. The offset builds up across frames because LookAt turns forward each
	/// time.
	/// </summary>
	private void UpdateArrowDirection (float ratio)
	{
		Vector3 newArrowPosition = transform.position + transform.forward * arrowLength;
		
		aimVelocity = Vector3.Lerp (aimVelocity, aimTargetVelocity, ratio * this.aimTargetSpeed * Time.deltaTime);
		
		newArrowPosition.x += this.velocityMax * 0.00001f * this.aimVelocity.x;
		newArrowPosition.y += this.velocityMax * 0.00001f * this.aimVelocity.y;
		
		// World-space box for the look point: x within 0.15 of zero and y between 1.22 and 1.5.
		newArrowPosition.x = Mathf.Clamp (newArrowPosition.x, -0.15f, 0.15f);
		newArrowPosition.y = Mathf.Clamp (newArrowPosition.y, 0.5f + 0.72f, 0.5f + 1.0f);

		// Move player's aiming
		transform.LookAt (newArrowPosition);

		// aimingSignTransform must be assigned before aiming starts, through the inspector or
		// SetAimingSignTransform.
		lastAimPosition = aimingSignTransform.position;
	}

	/// <summary>
	/// Starts a round: clears turn flags and timers, resets the arrow and aim, destroys clones and
	/// picks the time limit for the mode.
	/// </summary>
	public void Init ()
	{
		isOpponentTurn = false;
		timer_vsonline = 0;
		timer = 0;
		connectionTimer = 0;

		textConnectionIsSlow.SetActiveRecursively(false);

		Reset ();

		this.DestroyArrows ();

		if (GameVar.gameMode == GameMode.VsOnline) {
			this.TIME_TOTAL = Var.TIME_VS_ONLINE;
		} else {
			this.TIME_TOTAL = Var.TIME_NORMAL;
		}
	}

	/// <summary>
	/// Destroys every clone from ArrowClone and SetVsTarget, then empties the list so they are not
	/// destroyed again.
	/// </summary>
	public void DestroyArrows ()
	{
		// Destroy all clones
		foreach (GameObject arrow in arrows) {
			Destroy (arrow);
		}

		// Clear arrow list
		arrows.Clear ();
	}

	private Vector3 posStart = new Vector3 (0, 0, 0);
	private Vector3 posEnd = new Vector3 (0, 0, 1);
	private Vector3 posHit = new Vector3 (0, 0, 1);

	// For VS mode
	private List<GameObject> arrows = new List<GameObject> ();

	/// <summary>
	/// Finds the local angles that point the aiming sign at targetAimPos. The target is first
	/// shifted 0.061 per unit of wind, one ring width. Local rotation is zeroed so angles are
	/// measured from rest; the screen round trip at depth 0 gives a point at the camera, and a ray
	/// from the target toward it hits this object's sphere, sized to the aiming sign's distance.
	/// </summary>
	private void CalculateVSTargetAngles (Vector3 targetAimPos)
	{
		targetAimPos.x += opponentAirEffect * 0.061f;

		transform.localEulerAngles = new Vector3 (0, 0, 0);

		Vector3 MouseScreenPosition = mCamera.WorldToScreenPoint (targetAimPos);
		MouseScreenPosition.z = 0;
		MouseScreenPosition = mCamera.ScreenToWorldPoint (MouseScreenPosition);
		
		// Find the distance between your character and the aiming sign
		float distance = Vector3.Distance (transform.position, aimingSignTransform.position);
		
		// Assign the calculated distance to the radius of the Sphere collider
		mSphereCollider.radius = distance;
		
		Vector3 direction = MouseScreenPosition - targetAimPos;
		
		// Create a struct that will hold the information of the Ray's Hit
		RaycastHit hit;
		
		// Cast the ray and see if it is hitting anything.
        if (Physics.Raycast (targetAimPos, direction, out hit, 1000)) {
			posStart = targetAimPos;
			posEnd = MouseScreenPosition;
			posHit = hit.point;
		}
		
		// Both points go into local space, then the angle between them is measured separately in
		// the XZ and YZ planes. Acos returns 0 to 180, so pitch is zero or negative and yaw zero
		// or positive.
		Vector3 arrowFrom = transform.worldToLocalMatrix.MultiplyPoint3x4 (aimingSignTransform.position);
		Vector3 arrowTo = transform.worldToLocalMatrix.MultiplyPoint3x4 (hit.point);
		
		Vector3 arrowFrom_XZ_Project = new Vector3 (arrowFrom.x, 0, arrowFrom.z);
		Vector3 arrowTo_XZ_Project = new Vector3 (arrowTo.x, 0, arrowTo.z);

		Vector3 arrowFrom_YZ_Project = new Vector3 (0, arrowFrom.y, arrowFrom.z);
		Vector3 arrowTo_YZ_Project = new Vector3 (0, arrowTo.y, arrowTo.z);

		float cos_angleX = Mathf.Clamp (Vector3.Dot (arrowFrom_XZ_Project.normalized, arrowTo_XZ_Project.normalized), -1, 1);
		float cos_angleY = Mathf.Clamp (Vector3.Dot (arrowFrom_YZ_Project.normalized, arrowTo_YZ_Project.normalized), -1, 1);
		
		float angle_XZ = Mathf.Acos (cos_angleX) * Mathf.Rad2Deg;
		float angle_YZ = Mathf.Acos (cos_angleY) * Mathf.Rad2Deg;
		
		Vector3 eulerAngles = new Vector3 ();
		eulerAngles.x = MathUtil.ClampAngle (-angle_YZ, -180, +180);
		eulerAngles.y = MathUtil.ClampAngle (angle_XZ, -180, +180);
		eulerAngles.z = 0;
	
		opponentTargetEulerAngle = eulerAngles;
	}

	private long lastUploadAimingTime = 0;

	private float timer_vsonline = 0;

	/// <summary>
	/// 0 is the long shot for a centre or last arrow, 2 a normal shot or near miss, 4 an
	/// out-of-range lob; it picks the camera effect and the flight path.
	/// </summary>
	public int flyingEffect = 0;

	/// <summary>
	/// Blocks a second StartFire for the same shot; cleared in Prepare and Idle.
	/// </summary>
	private bool isShooting = false;

	/// <summary>
	/// Set by SetVsTarget and cleared by Init; UpdateVSAiming does nothing while it is false.
	/// </summary>
	private bool isOpponentTurn = false;

	// Original
	private Vector3 opponentAimTargetOriginal;

	// After screen transform
	private Vector3 opponentAimScreen;

	// On target system
	private Vector3 opponentTargetPos;

	private Vector3 opponentTargetEulerAngle;

	private Vector3 opponentTargetStartEulerAngle = new Vector3 ();

	private Interpolator opponentTargetInterpolator;

	public AnimationCurve opponentCurve;

	private bool isTargetCenterShoot = false;

	private bool isDistanceNotEnough = false;

	private float opponentAirEffect = 0;

	private Vector3 arrowLastPosition;

	/// <summary>
	/// Ring points 1 to 10 or -1 for a miss; in balloon modes BalloonShoot sets it to a coin
	/// amount.
	/// </summary>
	private int score;

	public Camera mCamera;

	public GameObject arrowObject;

	/// <summary>
	/// aimPos is an offset from the target centre. The wind shift is the magnitude beyond arrow
	/// stability with the sign the reverse of StartFire's: airSpeed -3 and stability 1 give +2,
	/// moving the aim x by 0.122.
	/// </summary>
	public void SetVsTarget (bool isOpponentFirstShoot, Vector3 aimPos)
	{
		isOpponentTurn = true;

		// Original
		opponentAimTargetOriginal = aimPos;
		
		Vector3 oldAngle = transform.localEulerAngles;

		// On target system
		Vector3 targetAimPos = targetTransform.position + aimPos;
		
		// Target as center in Px
		opponentTargetPos = targetAimPos;

		opponentAirEffect = Mathf.Abs (GameVar.airSpeed) - Var.arrowStability [equipArrowIndex];
		if (opponentAirEffect < 0) {
			opponentAirEffect = 0;
		} else {
			opponentAirEffect *= GameVar.airSpeed < 0 ? 1 : -1;
		}

		// First shot: compute the end angles and animate toward them over a random 2 to 5 s,
		// starting from StartTouching so UpdateVSAiming drives it.
		if (isOpponentFirstShoot) {
			CalculateVSTargetAngles (targetAimPos);

			if (opponentTargetInterpolator == null) {
				opponentTargetInterpolator = Interpolator.CREATE (Interpolator.EaseType.Linear,
				                                                  0.0f,
				                                                  1.0f,
				                                                  1.0f);
			}
			opponentTargetInterpolator.Init (0, 1,
			                                 UnityEngine.Random.value * 3 + 2);
			// Aiming...
			gameController.ChangeState (GameState.StartTouching);
		} else {
			// Fire last arrow
			GameObject arrow  = Instantiate (arrowObject) as GameObject;
			posStart = targetAimPos;

			arrow.layer = LayerMask.NameToLayer ("Default");
			arrow.GetComponent<TrailRenderer>().time = 0.5f;

			ArrowTypeChanger arrowTypeChanger = arrow.GetComponent<ArrowTypeChanger>();
			arrowTypeChanger.arrows = this.arrowMaterials;
			arrowTypeChanger.ChangeArrow (equipArrowIndex, false);

			ArrowAuto arrowAuto = arrow.GetComponent<ArrowAuto> ();
			arrowAuto.SetOnFinished (new EventDelegate (this, "VSAddScore"));
			// The auto arrow starts 10 units before the target along the line: start z 0 and
			// target z 30 give t = 2/3. When the gap is under 10, t drops below 0, which
			// Vector3.Lerp clamps to the start position.
			arrowAuto.Init (gameController, targetTransform, Vector3.Lerp (startArrowPosition, targetAimPos, 1.0f - 10f / (targetAimPos.z - startArrowPosition.z)), targetAimPos, 0.3f);
			
			arrow.transform.LookAt (targetAimPos);

			arrows.Add (arrow);
		}
		
		// Restores the angle CalculateVSTargetAngles zeroed, and keeps the start angles in -180 to
		// 180 like the end angles so the interpolation does not take the long way round.
		transform.localEulerAngles = oldAngle;
		
		opponentTargetStartEulerAngle.x = MathUtil.ClampAngle (oldAngle.x, -180, +180);
		opponentTargetStartEulerAngle.y = MathUtil.ClampAngle (oldAngle.y, -180, +180);
		opponentTargetStartEulerAngle.z = oldAngle.z;
	}

	/// <summary>
	/// Called by name when the auto arrow finishes; it scores the unshifted opponent target and
	/// passes that score to every clone.
	/// </summary>
	public void VSAddScore ()
	{
		score = ResultCalc (opponentTargetPos);

		if (score != -1) {		// Hit target
			gameController.soundManager.PlaySound (SoundIds.SOUND_TARGET);
		}
		
		foreach (GameObject arrow in arrows) {
			if (arrow == null) {
				continue;
			}

			ArrowAuto arrowAuto = arrow.GetComponent<ArrowAuto> ();
			arrowAuto.SetOffset (score, this.missDriftVelocity);
		}

		if (score != -1) {		// Hit target
			targetShakeEffect.Shake ();
		}
		this.ShowResult (new Vector3 (Screen.width / 2,
		                              Screen.height / 2 + 50,
		                              Camera.main.transform.position.z));
	}

	/// <summary>
	/// Moves the opponent's aim from start to end angles along opponentCurve and fires when the
	/// interpolator finishes; isShooting then stops further calls. With target type 1 the end
	/// angles are recomputed every call from the target's current position.
	/// </summary>
	public void UpdateVSAiming ()
	{
		if (GameVar.gameMode == GameMode.Single) {
			return;
		}

		if (!isOpponentTurn || isShooting) {
			return;
		}
		
		opponentTargetInterpolator.Update ();
		float progress = opponentTargetInterpolator.Get ();

		if (targetSetPosition.GetTargetType () == 1) {
			Vector3 targetAimPos = targetTransform.position + opponentAimTargetOriginal;
			CalculateVSTargetAngles (targetAimPos);
		}

		transform.localEulerAngles = MathUtil.LerpX (opponentTargetStartEulerAngle,
		                                             opponentTargetEulerAngle,
		                                             opponentCurve.Evaluate (progress));
		
		if (opponentTargetInterpolator.IsCompleted ()) {
			StartFire ();
		}
	}

	/// <summary>
	/// Leaves a copy of the arrow at its final pose in the Default layer; in balloon modes it
	/// always gets the miss offset.
	/// </summary>
	private void ArrowClone ()
	{
		// Instantiate arrow clone and assign target instance to it
		GameObject arrow  = Instantiate (arrowObject) as GameObject;
		
		arrow.layer = LayerMask.NameToLayer ("Default");

		arrow.transform.position = arrowTransform.position;
		arrow.transform.rotation = arrowTransform.rotation;

		ArrowTypeChanger arrowTypeChanger = arrow.GetComponent<ArrowTypeChanger>();
		arrowTypeChanger.arrows = this.arrowMaterials;
		arrowTypeChanger.ChangeArrow (equipArrowIndex, false);

		ArrowAuto arrowAuto = arrow.GetComponent<ArrowAuto> ();
		arrowAuto.targetTransform = targetTransform;
		arrowAuto.gameController = gameController;
		if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
			arrowAuto.SetOffset (-1, this.missDriftVelocity);
		} else {
			arrowAuto.SetOffset (score, this.missDriftVelocity);
		}

		Transform cloneTail = arrow.transform.Find ("arrowTail");
		cloneTail.gameObject.layer = LayerMask.NameToLayer ("Default");
		cloneTail.position = this.arrowTail.position;
		cloneTail.rotation = this.arrowTail.rotation;

		if (arrowTypeChanger.arrowDefault != null) {
			arrowTypeChanger.arrowDefault.gameObject.layer = LayerMask.NameToLayer ("Default");
		}

		arrows.Add (arrow);
	}

	public Vector3 GetFlyingStartPosition ()
	{
		return this.startArrowPosition;
	}

	public Vector3 GetFlyingEndPosition ()
	{
		return this.targetAimAdjustPosition;
	}

	public bool IsTargetCenterShoot ()
	{
		return this.isTargetCenterShoot;
	}
	
	public bool IsDistanceNotEnough ()
	{
		return this.isDistanceNotEnough;
	}

	/// <summary>
	/// Computes the landing point and score, then sets up the flight. Range check: bow range 30 and
	/// target z 32 is out of range, and a target z 31 is not, since 31 &lt; 31 is false.
	/// </summary>
	private void StartFire ()
	{
		if (isShooting) {
			return;
		}

		isShooting = true;

		// Bow distance limited
		if (Var.bowDistance [equipBowIndex] + 1f < targetTransform.position.z) {
			score = -1;
			isDistanceNotEnough = true;
		} else {
			isDistanceNotEnough = false;
		}

		// The aiming sign is projected to the screen and back at the target's depth measured along
		// z from the camera.
		Vector3 aimPos = UnityEngine.Camera.main.WorldToScreenPoint (aimingSignTransform.transform.position);
		aimPos.z = targetTransform.position.z - Camera.main.transform.position.z;

		// Target center in Px
		this.targetAimPosition = UnityEngine.Camera.main.ScreenToWorldPoint (aimPos);
		// Out of range, the landing point stops at the bow's range.
		if (isDistanceNotEnough) {
			this.targetAimPosition.z = Var.bowDistance [equipBowIndex];
		} else {
			this.targetAimPosition.z = targetTransform.position.z;
		}

		// The navigator, outside balloon modes and only in range, lands exactly on the target
		// centre with no wind, giving 10 and a centre shot.
		if (!(GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) && hasEquipNavigator && !isDistanceNotEnough) {
			this.targetAimPosition = targetTransform.position;

			targetAimAdjustPosition.Set (this.targetAimPosition.x, this.targetAimPosition.y, this.targetAimPosition.z);
		} else {
			// Wind beyond the arrow's stability moves the landing point 0.061 per unit, one ring
			// width: airSpeed 3 and stability 1 give 2 units, or 0.122 in x.
			float newAirSpeed = Mathf.Abs (GameVar.airSpeed) - Var.arrowStability [equipArrowIndex];
			if (newAirSpeed < 0) {
				newAirSpeed = 0;
			} else {
				newAirSpeed *= GameVar.airSpeed < 0 ? -1 : 1;
			}

			targetAimAdjustPosition.Set (this.targetAimPosition.x + newAirSpeed * 0.061f,
			                             this.targetAimPosition.y, this.targetAimPosition.z);
		}

		gameController.AddArrow (-1);

		// Online, the shooter sends the final landing point; on the opponent's turn that received
		// point replaces the local one.
		if (GameVar.gameMode == GameMode.VsOnline) {
			if (GameVar.isMyTurn) {
				NetManager.Instance ().Pvp (targetAimAdjustPosition, GameVar.roundIndex, Var.PVP_TYPE_SHOOT, equipArrowIndex);
			} else {
				targetAimAdjustPosition = GameVar.pvpAimPos;
				aimPos = UnityEngine.Camera.main.WorldToScreenPoint (GameVar.pvpAimPos);
				aimPos.z = targetTransform.position.z - Camera.main.transform.position.z;
				this.targetAimPosition = UnityEngine.Camera.main.ScreenToWorldPoint (aimPos);
			}
		}

		this.showResulted = false;
		
		this.arrowTransform.position = this.startArrowPosition;
		this.arrowTransform.rotation = Quaternion.LookRotation (targetAimAdjustPosition - this.startArrowPosition);
		
		// Scoring always uses the target's depth, so only x and y offsets count.
		Vector3 xAimTarget = new Vector3 (this.targetAimAdjustPosition.x,
		                                  this.targetAimAdjustPosition.y,
		                                  this.targetTransform.position.z);
		
		#region Calculate Score

		if (!isDistanceNotEnough) {
			score = ResultCalc (xAimTarget);
		}

		this.isHitGround = false;
		// Centre means within 0.031 of the centre. Flight time is 0.4 * z / 20, so a target at z
		// 20 takes 0.4 s and at z 50 takes 1.0 s; the interpolator is advanced 40% for effect 0
		// and 2% for effect 2.
		if (score != -1) {
			isTargetCenterShoot = IsTargetCenter (xAimTarget);

			if (GameVar.gameMode == GameMode.VsOnline && gameController.IsMyTurn ()) {
				// Online, a centre shot is stored as 11 rings.
				GameVar.SetRingCount (isTargetCenterShoot ? 11 : score);
			}

			if (this.isTargetCenterShoot || this.gameController.IsLastArrow (score)) {
				this.gameController.soundManager.PlaySound (SoundIds.SOUND_SHOOT_LONG);
				this.flyingEffect = 0;
			} else {
				this.gameController.soundManager.PlaySound (SoundIds.SOUND_SHOOT);
				this.flyingEffect = 2;
			}

			float flyingDuration = 0.4f * this.targetTransform.position.z / 20;
			this.arrowInterpolator = Interpolator.CREATE (Interpolator.EaseType.Linear,
			                                              0.0f, 1.0f,
			                                              flyingDuration);
			this.cameraSlowMoveEffect.InitSlowEffect (this.flyingEffect, flyingDuration);

			if (flyingEffect == 0) {
				this.arrowInterpolator.Update (flyingDuration * 0.4f);
			} else if (flyingEffect == 2) {
				this.arrowInterpolator.Update (flyingDuration * 0.02f);
			}
		} else {
			this.gameController.soundManager.PlaySound (SoundIds.SOUND_SHOOT);

			float flyingDuration = 0.5f;

			if (isDistanceNotEnough) {
				this.flyingEffect = 4;
			} else {
				this.flyingEffect = 2;
			}
			
			// Over the 0.5 s miss flight this is 0.6 times the displacement per second.
			this.missDriftVelocity = 0.3f * (this.targetAimAdjustPosition - this.startArrowPosition) / flyingDuration;

			// A landing point below the ground is cut where the path crosses y 0: start y 1.5 and
			// end y -0.5 give 1.5 / 2 = 0.75 of the way.
			if (this.targetAimAdjustPosition.y < 0) {
				float ratio = this.startArrowPosition.y / (this.startArrowPosition.y - this.targetAimAdjustPosition.y);
				targetAimAdjustPosition = MathUtil.LerpX (this.startArrowPosition, this.targetAimAdjustPosition, ratio);
				this.isHitGround = true;
			} else {
				this.isHitGround = false;
			}

			this.arrowInterpolator = Interpolator.CREATE (Interpolator.EaseType.Linear,
			                                              0.0f, 1.0f,
			                                              flyingDuration);
			this.cameraSlowMoveEffect.InitSlowEffect (this.flyingEffect, flyingDuration);
			this.arrowInterpolator.Update (flyingDuration * 0.02f);
		}

		this.gameController.ChangeState (GameState.Flying);
		#endregion
	}

	public bool isArrowHitGround ()
	{
		return this.isHitGround;
	}

	/// <summary>
	/// targetAimPosition itself moves toward targetAimAdjustPosition each frame, so the path bends
	/// from the aim point toward the wind-shifted point.
	/// </summary>
	private void UpdateFiring ()
	{
		if (this.arrowInterpolator == null) {
			return;
		}

		this.arrowInterpolator.Update ();

		float t = this.arrowInterpolator.Get ();
		this.targetAimPosition = Vector3.Lerp (this.targetAimPosition,
		                                       this.targetAimAdjustPosition,
		                                       t);

		Vector3 newArrowPosition = Vector3.Lerp (this.startArrowPosition,
		                                         this.targetAimPosition,
		                                         t);

		// The lob adds an arc 2(t - t²) peaking at 0.5 when t is 0.5, while the base height fades
		// with 1 - t, so the arrow ends at y 0.
		if (flyingEffect == 4) {
			float localY = 2 * (t - t * t);
			
			Vector3 normPosition = new Vector3 (newArrowPosition.x,
			                                    localY + newArrowPosition.y * (1 - t),
			                                    newArrowPosition.z);
			
			// Rotation is taken from the old position before moving, so the arrow faces its
			// direction of travel.
			this.arrowTransform.rotation = Quaternion.LookRotation (normPosition - this.arrowTransform.position);
			
			this.arrowTransform.position = normPosition;
			
			this.lastAimPosition = normPosition;
		} else {
			this.arrowTransform.rotation = Quaternion.LookRotation (newArrowPosition - this.arrowTransform.position);
			
			this.arrowTransform.position = newArrowPosition;
			
			this.lastAimPosition = newArrowPosition;
		}

		this.cameraSlowMoveEffect.SlowUpdate (t);

		// On completion the interpolator is cleared, sounds play outside balloon modes, the state
		// goes to Dead and a hit shakes the target.
		if (this.arrowInterpolator.IsCompleted ()) {
			this.arrowInterpolator = null;

			if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
				// Nothing
			} else {
				if (score != -1) {		// Hit target
					gameController.soundManager.PlaySound (SoundIds.SOUND_TARGET);
				}

				if (score == 10) {
					if (isTargetCenterShoot) {		// 10 arrow
						gameController.soundManager.PlaySound (SoundIds.SOUND_PREFECT);
					}
				}
			}

			gameController.ChangeState (GameState.Dead);
			
			if (score != -1) {		// Hit target
				targetShakeEffect.Shake ();
			}
		}
	}

	public Vector3 GetLastAimPosition ()
	{
		return this.lastAimPosition;
	}

	/// <summary>
	/// Hides both arrows, returns the main arrow to its start facing the target, and resets the
	/// aim.
	/// </summary>
	public void Reset ()
	{
		this.arrowTransform.gameObject.SetActiveRecursively(false);
		this.arrowTransform.position = startArrowPosition;
		this.arrowTransform.rotation = Quaternion.LookRotation (targetTransform.position - this.arrowTransform.position);

		this.arrowFollowSecond.gameObject.SetActiveRecursively (false);
		
		this.ResetPlayerAiming ();
	}

	private void ResetPlayerAiming ()
	{
		this.aimVelocity = new Vector3 (0, 0, 0);
		this.aimTargetVelocity = new Vector3 (0, 0, 0);

		this.transform.LookAt (this.transform.position + this.targetOffset);
	}

	/// <summary>
	/// Rings are 0.061 wide: a distance of 0.05 scores 10, 0.1 scores 9, and 0.61 or more is a
	/// miss. Balloon modes always return -1.
	/// </summary>
	private int ResultCalc (Vector3 aimPos)
	{
		if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
			return -1;
		}

		float distance = Vector3.Distance (targetTransform.position, aimPos);

		for (int i = 1; i < 11; ++i) {
			if (distance < i * 0.061f) {
				return 11 - i;
			}
		}

		return -1;
	}

	private bool IsTargetCenter (Vector3 aimPos)
	{
		float distance = Vector3.Distance (targetTransform.position, aimPos);

		if (distance < 0.031) {
			return true;
		}
		return false;
	}

	private int balloonCount = 0;
	public void SetBalloonCount (int count)
	{
		this.balloonCount = count;
	}

	public int GetBalloonCount ()
	{
		return this.balloonCount;
	}

	/// <summary>
	/// Gift mode gives 8 times the coin scale for colours 0 to 2; otherwise colour 0 gives 5, 1
	/// gives 2 and 2 gives 1 times the scale. Any other colour is a miss. The count goes down even
	/// below zero.
	/// </summary>
	public void BalloonShoot (int color)
	{
		this.balloonCount--;

		int coinScale = this.gameController.GetRewardCoinScale ();
		if (GameVar.gameMode == GameMode.Gift) {
			if (color == 0 || color == 2 || color == 1) {
				this.score = 8 * coinScale;
			} else {
				this.score = -1;
			}
		} else {
			if (color == 0) {
				this.score = 5 * coinScale;
			} else if (color == 1) {
				this.score = 2 * coinScale;
			} else if (color == 2) {
				this.score = 1 * coinScale;
			} else {
				this.score = -1;
			}
		}
	}

	/// <summary>
	/// Shows the shot's text, adds the score, clears one-shot equipment and restarts the label's
	/// tweens. In balloon modes zero or less shows MISS; in online mode a centre 10 shows "12".
	/// </summary>
	private void ShowResult (Vector3 aimPos)
	{
		this.showResulted = true;

		// Display the result
		if (GameVar.gameMode == GameMode.Reward || GameVar.gameMode == GameMode.Gift) {
			if (score <= 0) {
				this.shoot_result.text = "MISS";
			} else {
				this.shoot_result.text = "+" + score + "*";
			}
		} else if (score == -1) {
			this.shoot_result.text = "MISS";
		} else if (GameVar.gameMode == GameMode.VsOnline && isTargetCenterShoot && score == 10) {
			this.shoot_result.text = "12";
		} else {
			this.shoot_result.text = string.Empty + score;
		}

		// Update score
		gameController.AddScore (score);

		// Clearing the stabilizer also puts equipBowIndex and aim speed back to the equipped bow.
		if (hasEquipStabilizer) {
			hasEquipStabilizer = false;

			GameVar.SetEquipStatus (2, Var.EQUIP_STABILITY_INDEX, 0);
			ChangeBowIndex (GameVar.GetBowEquipIndex ());
		}

		if (hasEquipNavigator) {
			hasEquipNavigator = false;

			GameVar.SetEquipStatus (2, Var.EQUIP_NAVIGATOR_INDEX, 0);
		}

		this.shoot_result.gameObject.active = true;
		this.shoot_result.transform.localPosition = aimPos;
		
		TweenPosition tweenPosition = this.shoot_result.GetComponent<TweenPosition> ();
		TweenAlpha tweenAlpha = this.shoot_result.GetComponent<TweenAlpha> ();
		TweenScale tweenScale = this.shoot_result.GetComponent<TweenScale> ();

		tweenPosition.ResetToBeginning ();
		tweenAlpha.ResetToBeginning ();
		tweenScale.ResetToBeginning ();
		
		tweenPosition.PlayForward ();
		tweenAlpha.PlayForward ();
		tweenScale.PlayForward ();
	}

	private void ShowArrowAndJoyStick (bool arrowShow)
	{
		// The second arrow is set every call; the main arrow only when its state differs.
		if (this.arrowTransform.gameObject.active != arrowShow) {
			this.arrowTransform.gameObject.SetActiveRecursively(arrowShow);
		}

		this.arrowFollowSecond.gameObject.SetActiveRecursively (arrowShow);
	}

	/// <summary>
	/// Queues a chat line for one side and shows it at once if that side's label is hidden. Game
	/// over empties both queues, a line equal to the last queued one is dropped, and a full queue
	/// drops new lines.
	/// </summary>
	public void ShowChatByText (string msg, bool is_left)
	{
		if (gameController.IsGameOver ()) {
			pending_chat_top[0] = 0;
			pending_chat_top[1] = 0;
			
			return;
		}

		if (Utils.isNull (msg)) {
			return;
		}

		msg = FixString (msg);

		int side = 1;
		if (is_left) {
			side = 0;
		}

		if (pending_chat_top [side] > 0 && pending_chat [side, pending_chat_top [side] - 1].Equals (msg)) {
			return;
		}

		if (pending_chat_top [side] >= LENGTH_PENDING) {
			return;
		}

		if (pending_chat_top [side] < 0) {
			pending_chat_top [side] = 0;
		}

		pending_chat [side, pending_chat_top [side]++] = msg;

		if (!textChat [side].gameObject.active) {
			_showChatX (side);
		}
	}

	/// <summary>
	/// Pops the front line and shifts the rest left, then shows it for 1.5 s. DismissChat fades it
	/// over 0.1 s and CheckChat calls back here, so the queue drains one line at a time until
	/// empty.
	/// </summary>
	private void _showChatX (int side)
	{
		if (pending_chat_top [side] <= 0) {
			textChat [side].gameObject.SetActiveRecursively (false);
			return;
		}

		string msg = pending_chat [side, 0];
		pending_chat_top [side]--;
		
		for (int i = 0; i < pending_chat_top [side]; i++) {
			pending_chat [side, i] = pending_chat [side, i + 1];
		}
		
		textChat [side].gameObject.SetActiveRecursively (true);
		textChat [side].text = msg;
		textChat [side].MakePixelPerfect ();
		this.StartTweenAlpha (0f, 1f, 0.2f, textChat [side].GetComponent<TweenAlpha> ());

		// The method name is built from side, so it must be 0 or 1 to match DismissChat0 and
		// DismissChat1.
		Invoke ("DismissChat" + side, 1.5f);
	}

	private void StartTweenAlpha (float fromAlpha, float toAlpha, float duration, TweenAlpha tween)
	{
		tween.enabled = true;
		tween.from = fromAlpha;
		tween.to = toAlpha;
		
		tween.duration = duration;
		
		tween.ResetToBeginning ();
		tween.PlayForward ();
	}

	public void DismissChat0 ()
	{
		StartTweenAlpha (1, 0, 0.1f, textChat [0].GetComponent<TweenAlpha> ());
		
		Invoke ("CheckChat0", 0.1f);
	}

	public void DismissChat1 ()
	{
		StartTweenAlpha (1, 0, 0.1f, textChat [1].GetComponent<TweenAlpha> ());
		
		Invoke ("CheckChat1", 0.1f);
	}

	public void CheckChat0 ()
	{
		_showChatX (0);
	}

	public void CheckChat1 ()
	{
		_showChatX (1);
	}

	/// <summary>
	/// Keeps at most three trimmed lines: a five-line message becomes the first three followed by
	/// "...".
	/// </summary>
	private string FixString (string msg)
	{
		msg = msg.Trim ();
		string[] lines = msg.Split ('\n');
		if (lines.Length > 3) {
			return lines [0].Trim () + "\n"
				+ lines [1].Trim () + "\n"
				+ lines [2].Trim () + "\n...";
		} else {
			return msg;
		}
	}
}
