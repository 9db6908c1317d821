/*
 * Drives the camera each frame from the game controller's arrow state: fixed poses while
 * preparing, an eased move toward the aim point while touching, a slow drift toward the target
 * after the arrow lands, and an interpolated return that switches the game back to Idle. During
 * flight, SlowUpdate receives a progress value and, per flyingEffect, sets Time.timeScale, motion
 * blur and the tail spin while moving the camera between key poses. InitSlowEffect computes those
 * poses from the flight start and end, so it must run before SlowUpdate. lastCameraPosition and
 * lastCameraQuaternion carry the pose between states so each phase starts where the previous one
 * stopped.
 */
using UnityEngine;
using Flan;

public class CameraMove : MonoBehaviour {

	/// <summary>
	/// Supplies the paused flag and arrowState read every frame, and receives ChangeState and
	/// ResetAirSpeed when the move back finishes.
	/// </summary>
	public GameController gameController;
	public Transform arrowTransform;

	public Transform arrowTailTransform;
	public Transform targetTransform;
	public PlayerAiming playerAiming;
	public Camera blurCamera;
	/// <summary>
	/// Fetched in Awake from this object, so a MotionBlur component must be present.
	/// </summary>
	MotionBlur blurMotion;
	/// <summary>
	/// Spin on the arrow tail; SlowUpdate enables it during flight, and every LateUpdate state
	/// except Flying turns it off.
	/// </summary>
	Rotator arrowRotator;
	private Vector3 initZoomPosition;

	public ShakeEffect shakeEffect;
	Quaternion initAimQuaternion;

	/// <summary>
	/// Pose carried across states: SlowUpdate and Dead write it, and CameraMoveBack lerps it back
	/// to the start.
	/// </summary>
	Quaternion lastCameraQuaternion;
	Vector3 lastCameraPosition;

	/// <summary>
	/// Reset to 0 by InitSlowEffect; SlowUpdate branches on it.
	/// </summary>
	private int stateSlow = 0;

	private Vector3 preparePosition = new Vector3(1.313143f, 1.624085f, -2.529075f);
	private Vector3 prepareRotation = new Vector3(6.61132f, 343.6844f, 0f);
	private Vector3 initPosition = new Vector3(0.08491878f, 1.662328f, 0.1f);
	/// <summary>
	/// initPosition moved 0.1 further along z, set in Awake; the end point of the StartTouching
	/// ease.
	/// </summary>
	private Vector3 initAimPosition;

	private Vector3 thirdPerspectivePosition = new Vector3(1.023624f, 1.769629f, -0.4555347f);
	private Vector3 thirdPerspectiveRotation = new Vector3(1.408866f, 338.5914f, 0f);

	private Vector3 cameraDeadIdlePos = new Vector3();

	/// <summary>
	/// Value 4 is also handled: the camera rides behind the arrow tail, and Dead then leaves the
	/// camera where it is.
	/// </summary>
	public  int flyingEffect = 0;       // 0: 采用变换镜头方式   1: 慢动作   2: 顶端透视图 3:靠近目标的变换镜头方式
	public AnimationCurve gameSpeedCurve0;

	public AnimationCurve gameSpeedCurve1;
	/**飞行透视的位置*/
	public float       flyingViewPosX = 0.7f;
	public float       flyingViewPosY = 1.25f;
	public float       flyingViewPosZOffset = 1.9f; // flyingViewPosZ偏移箭目标向量
	/// <summary>
	/// Non-null only after InitSlowEffect for effects 1 and 2 on non-small phones; LateUpdate
	/// advances it and drops it once complete.
	/// </summary>
	private Interpolator blurMotionInterpolator = null;

	private Interpolator cameraInterpolator;
	/// <summary>
	/// Makes CameraMoveBack re-init its interpolator only once per return; Touching, Flying and
	/// Dead clear it.
	/// </summary>
	private bool isCameraMoveBack = false;
	public float cameraMoveBackSpeed = 0.5f;
	private Interpolator cameraMoveBackInterpolator;
	public Camera mCamera;
	private float flyingEffect0Ratio;

	void Awake() {
		initAimQuaternion = Quaternion.LookRotation(new Vector3(0, 0, 1f));
		initAimPosition = new Vector3(this.initPosition.x, this.initPosition.y, this.initPosition.z + 0.1f);

		//blurMotion
		this.blurMotion = this.GetComponent<MotionBlur>();
		this.blurMotion.enabled = false;
		this.arrowRotator = this.arrowTailTransform.GetComponent<Rotator>();
		this.arrowRotator.enabled = false;
		// Runs 0 to 1 over PlayerAnimation.TIME_LAGONG; StartTouching steps it forward and Idle
		// steps it backward.
		this.cameraInterpolator = Interpolator.CREATE(Interpolator.EaseType.Linear, 0f, 1f, PlayerAnimation.TIME_LAGONG);
		// Duration is the reciprocal of the speed: with 0.5 the return takes 2 seconds.
		this.cameraMoveBackInterpolator = Interpolator.CREATE(Interpolator.EaseType.Linear, 0f, 1f, 1f/cameraMoveBackSpeed);

		this.mCamera.transform.position = initAimPosition;
		this.mCamera.transform.rotation = initAimQuaternion;
		// Starts at the prepare pose, so the first Idle ease comes from there.
		this.lastCameraPosition = this.preparePosition;
	}

	void OnEnable() {
		// Restarting the ease on enable keeps a re-enabled camera from resuming mid-move.
		this.cameraInterpolator.Init(0f, 1f, PlayerAnimation.TIME_LAGONG);
	}

	private float blurMaxAmount = 0.75f;
	void LateUpdate() {
		// While paused the camera holds its pose and the blur ramp does not advance.
		if (gameController.paused) return;

		switch (gameController.arrowState) {
		case GameState.Prepare:
			this.transform.position = this.preparePosition;
			this.transform.localEulerAngles = this.prepareRotation;
			lastCameraPosition = this.transform.position;//记录上次位置 
			this.cameraInterpolator.Init(0f, 1f, PlayerAnimation.TIME_LAGONG);
			//blurMotion
			this.arrowRotator.enabled = false;
			this.blurMotion.enabled = false;
			break;
		case GameState.Idle:
			// On the opponent's online turn, Idle, StartTouching and Touching all show the same
			// fixed third-person view at field of view 80.
			if (GameVar.gameMode == GameMode.VsOnline && GameVar.isMyTurn == false) {
				Camera.main.fieldOfView = 80;
				this.transform.position = thirdPerspectivePosition;
				this.transform.localEulerAngles = thirdPerspectiveRotation;
				lastCameraPosition = this.transform.position;//记录上次位置 
				//blurMotion
				this.arrowRotator.enabled = false;
				this.blurMotion.enabled = false;
				break;
			}
			// 第第透视图
			this.cameraInterpolator.Update(-Time.deltaTime);
			this.transform.position = Vector3.Lerp(initPosition, lastCameraPosition, this.cameraInterpolator.Get());
			this.transform.rotation = this.initAimQuaternion;

			this.arrowRotator.enabled = false;
			this.blurMotion.enabled = false;
			break;
		case GameState.StartTouching:
			if (GameVar.gameMode == GameMode.VsOnline && GameVar.isMyTurn == false) {
				Camera.main.fieldOfView = 80;
				this.transform.position = thirdPerspectivePosition;
				this.transform.localEulerAngles = thirdPerspectiveRotation;
				lastCameraPosition = this.transform.position;//记录上次位置 
				//blurMotion
				this.arrowRotator.enabled = false;
				this.blurMotion.enabled = false;
				break;
			}
			// 第第透视图
			this.cameraInterpolator.Update(Time.deltaTime);
			this.transform.position = Vector3.Lerp(initPosition, initAimPosition, this.cameraInterpolator.Get());
			this.transform.rotation = this.initAimQuaternion;
			this.lastCameraPosition = this.transform.position;//记录上次位置 

			this.arrowRotator.enabled = false;
			//blurMotion
			this.blurMotion.enabled = false;
			break;
		case GameState.Touching:
			if (GameVar.gameMode == GameMode.VsOnline && GameVar.isMyTurn == false) {
				Camera.main.fieldOfView = 80;
				this.transform.position = thirdPerspectivePosition;
				this.transform.localEulerAngles = thirdPerspectiveRotation;
				lastCameraPosition = this.transform.position;//记录上次位置 
				//blurMotion
				this.arrowRotator.enabled = false;
				this.blurMotion.enabled = false;
				break;
			}

			this.transform.position = this.initAimPosition;
			this.transform.rotation = this.initAimQuaternion;
			this.arrowRotator.enabled = false;
			this.isCameraMoveBack = false;
			break;
		// Flying leaves the pose to SlowUpdate, which is driven from outside.
		case GameState.Flying:
				this.isCameraMoveBack = false;
			break;
		case GameState.Dead:
			// Restores normal time after the flight slow motion; blur fades 0.1 per frame, so from
			// 0.75 it goes negative on the eighth frame and is switched off.
			Time.timeScale = 1;
			if (this.blurMotion.enabled) {
				this.blurMotion.blurAmount -= 0.1f;
				if (this.blurMotion.blurAmount < 0) {
					this.blurMotion.blurAmount = 0f;
					this.blurMotion.enabled = false;
				}
			}
			//blurMotion
			this.arrowRotator.enabled = false;
			this.isCameraMoveBack = false;
			// Effect 4 or a running shake keeps the camera still.
			if (flyingEffect == 4 || shakeEffect.IsShaking()) {
				//不要动
			}
			else {
				// Rest point is 2 units in front of the target on z; Reward mode pulls back to 6
				// units and 0.5 higher.
				if (GameVar.gameMode != GameMode.Reward) {
					cameraDeadIdlePos.Set(targetTransform.position.x, targetTransform.position.y, targetTransform.position.z - 2f);
				} else {
					cameraDeadIdlePos.Set(targetTransform.position.x, targetTransform.position.y + 0.5f, targetTransform.position.z - 6f);
				}
			
				// Using deltaTime as the lerp factor covers that fraction of the remaining gap
				// each frame, about 1/60 at 60 fps, so the approach slows and never lands exactly.
				this.transform.position = Vector3.Lerp(this.transform.position, cameraDeadIdlePos, Time.deltaTime);
				this.transform.rotation = Quaternion.Lerp(this.transform.rotation, Quaternion.LookRotation(targetTransform.position - this.transform.position), Time.deltaTime);
				lastCameraPosition = this.transform.position;
				lastCameraQuaternion = this.transform.rotation;
			}
			break;
		case GameState.CameraMoveBack:
			Time.timeScale = 1;
			if (!this.isCameraMoveBack) {
				this.cameraMoveBackInterpolator.Init(0f, 1f, 1f/cameraMoveBackSpeed);
				this.isCameraMoveBack = true;
			}
			this.cameraMoveBackInterpolator.Update(Time.deltaTime);
			// The stored pose itself is lerped with a growing factor, so the motion compounds;
			// once the factor reaches 1 the pose snaps to the start.
			this.lastCameraPosition = Vector3.Lerp(lastCameraPosition, initPosition, this.cameraMoveBackInterpolator.Get());
			this.lastCameraQuaternion = Quaternion.Lerp(lastCameraQuaternion, initAimQuaternion, this.cameraMoveBackInterpolator.Get());
			
			this.transform.position = lastCameraPosition;
			this.transform.rotation = lastCameraQuaternion;
			
			this.arrowRotator.enabled = false;

			// Within 0.1 units the game returns to Idle, whose ease then finishes the move to
			// initPosition.
			if (Vector3.Distance(this.lastCameraPosition, this.initPosition) < 0.1f) {
				this.gameController.ChangeState(GameState.Idle);
				this.gameController.ResetAirSpeed();
			}
			break;

		}

		// The blur camera copies the pose after the state handling, so both match this frame.
		this.blurCamera.transform.position = this.transform.position;
		this.blurCamera.transform.rotation = this.transform.rotation;
		if (this.blurMotionInterpolator != null) {
			this.blurMotionInterpolator.Update();
			this.blurMotion.blurAmount = this.blurMotionInterpolator.Get();
			if (this.blurMotionInterpolator.IsCompleted()) this.blurMotionInterpolator = null;
		}

	}

	public void SlowUpdate(float value) {
		//根据手机性能动态关slow特效
		if (GlobalDefine.IsSmallPhone() || (!GlobalDefine.IsGoodPhone() || Platform.GetMemoryInfo() < Var.DISABLE_MEMORY)) this.blurMotion.enabled = false;
		else this.blurMotion.enabled = true;
		// The camera waits at cameraPos[0] until progress passes 0.9, or until it is past half the
		// target's z with the arrow at least 1.4 ahead.
		if (flyingEffect == 0) {
			this.arrowRotator.enabled = true;
			this.arrowRotator.speed = 1000f;
			switch (stateSlow) {
			case 0:
				if (value > 0.9f || 
					(this.transform.position.z > targetTransform.position.z/2f && 
						this.transform.position.z + 1.4f <= arrowTransform.position.z)) {
					// Remaps progress from the ratio recorded when waiting ended up to 1 onto
					// 0..1: switching at 0.6, progress 0.8 gives 0.5, so the move starts at
					// cameraPos[0] without a jump.
					float blend = MathUtil.ClampScale (value, this.flyingEffect0Ratio,1f, 0f,1f);
					this.transform.position = Vector3.Lerp (cameraPos [0], cameraPos [1], blend);
					this.transform.LookAt (playerAiming.GetLastAimPosition ());

					// 调整时间速率
					float distance = Mathf.Abs(targetTransform.position.z + 0.4f - arrowTransform.position.z)/4f;
					float timeScaleValue = this.gameSpeedCurve0.Evaluate(distance);
					Time.timeScale = timeScaleValue;
				} else {
					this.transform.position = cameraPos [0];
					this.transform.LookAt (playerAiming.GetLastAimPosition());
					// 调整时间速率
					float distance = Mathf.Abs(this.transform.position.z - 0.22f - arrowTransform.position.z)/4f;
					float timeScaleValue = this.gameSpeedCurve0.Evaluate(distance);
					Time.timeScale = timeScaleValue;
					// Updated on every waiting frame, so it holds the progress of the last one.
					this.flyingEffect0Ratio = value;
				}
				break;
			case 1:
				break;
			}
		} else if (flyingEffect == 3) { // 特效3
			// Effect 3 runs at quarter speed and turns the camera 20% of the way toward the aim
			// point each call.
			Time.timeScale = 0.25f;
			this.arrowRotator.enabled = true;
			this.arrowRotator.speed = 100f;
			switch (stateSlow) {
			case 0:
				if (value > 0.9f || 
					(this.transform.position.z > targetTransform.position.z/2f && 
						this.transform.position.z + 1.4f <= arrowTransform.position.z)) {
					float blend = MathUtil.ClampScale (value,this.flyingEffect0Ratio, 1f, 0f,1f);
					this.transform.position = Vector3.Lerp (cameraPos [0], cameraPos [1], blend);
					this.transform.rotation = Quaternion.Lerp (this.transform.rotation, Quaternion.LookRotation (playerAiming.GetLastAimPosition () - this.transform.position), 0.2f);

				}
				else {
					this.flyingEffect0Ratio = value;
					this.transform.position = cameraPos [0];
					this.transform.LookAt (playerAiming.GetLastAimPosition());
				}
				break;
			case 1:
				break;
			}
		}else if (flyingEffect == 1) {
			// Effect 1 slows time along gameSpeedCurve1 while the camera follows the key frames.
			this.arrowRotator.enabled = true;
			this.arrowRotator.speed = 100f;
			// Time speed follows gameSpeedCurve1 over the flight progress.
			Time.timeScale = this.gameSpeedCurve1.Evaluate(value);
			UpdateCamera(value);
		}else if (flyingEffect == 2) {
			this.arrowRotator.enabled = true;
			this.arrowRotator.speed = 100f;
			switch (stateSlow) {
			case 0:
				// Effect 2 runs at 0.4 speed along the key poses.
				Time.timeScale = 0.4f;
				UpdateCamera(value);
				break;
			case 1:
				UpdateCamera (1);
				break;
			}
		} else if (flyingEffect == 4) {
			this.arrowRotator.enabled = true;
			this.arrowRotator.speed = 100f;
			Time.timeScale = 0.4f;
			// Camera sits 0.1 above and 0.5 behind the tail, copying the arrow's rotation.
			this.transform.position =  new Vector3 (arrowTailTransform.position.x, arrowTailTransform.position.y + 0.1f, arrowTailTransform.position.z - 0.5f);
			this.transform.rotation = arrowTransform.rotation;


		}
		// Saved so Dead and CameraMoveBack continue from the last flight pose.
		lastCameraPosition =  this.transform.position;//记录上次位置 
		lastCameraQuaternion = this.transform.rotation;
	}

	/// <summary>
	/// Finds the first segment whose key point is at least the ratio and blends across it; with
	/// keys {0, 1}, ratio 0.3 gives blend 0.3. A ratio above the last key matches nothing and
	/// leaves the pose unchanged.
	/// </summary>
	private void UpdateCamera(float ratio) {

		for (int i = 1; i < keyPoints.Length; i++) {
			if (ratio <= keyPoints[i]) {
				float blend = MathUtil.ClampScale(ratio, keyPoints[i - 1], keyPoints[i], 0, 1);
				this.transform.position = Vector3.Lerp(cameraPos[i - 1], cameraPos[i], blend);
				this.transform.rotation = Quaternion.Lerp(cameraQuaternions[i - 1], cameraQuaternions[i], blend);
				return;
			}
		}
	}

	private Quaternion[] cameraQuaternions; // 特效1() 飞行关键帧位置
	private Vector3[] cameraPos; // 特效1() 飞行关键帧摄像机移动
	private float[] keyPoints;	// (特效1) 采用慢动作飞行关键帧拍销百分比
	private float[] keyDurations;// 每个关键帧持续时间百分比
	/// <summary>
	/// Stores the effect, sets up the blur, builds the key poses from the flight start and end, and
	/// resets stateSlow for SlowUpdate.
	/// </summary>
	public void InitSlowEffect(int flyingEffect, float flyingTime) {
		this.flyingEffect = flyingEffect; // 0: 采用变换镜头方式   1: 慢动作   2: 顶端透视图
		if (!GlobalDefine.IsSmallPhone()) {
			if (flyingEffect == 1 || flyingEffect == 2) {
				this.blurMotion.blurAmount = 0;
				// Blur ramps from 0 to 0.75 over 5% of the flight time: a 2 second flight ramps in
				// 0.1 seconds.
				this.blurMotionInterpolator = Interpolator.CREATE(Interpolator.EaseType.Linear, 0, blurMaxAmount, flyingTime*0.05f);
			} else this.blurMotion.blurAmount = blurMaxAmount;
		}
		if (flyingEffect == 0) {
			Vector3 start = playerAiming.GetFlyingStartPosition ();
			Vector3 end = playerAiming.GetFlyingEndPosition ();
			Vector3 middle_position = Vector3.Lerp (start, end, 0.5f);
			// The midpoint moves back 0.41 on z; cameraPos[0] then sits 2 ahead of that, a net
			// 1.59, slightly right and below.
			middle_position.z = middle_position.z - 0.41f;

			Debug.Log ("flying Effect 0: " + middle_position);
			this.cameraPos = new Vector3 [2];
			this.cameraPos [0] = new Vector3 (middle_position.x + 0.12f, middle_position.y - 0.06f, middle_position.z + 2f);
			this.cameraPos [1] = new Vector3 (end.x-0.02f, end.y + 0.03f, end.z - 1.8f);
		}
		else if (flyingEffect == 3) {
			Vector3 start = playerAiming.GetFlyingStartPosition ();
			Vector3 end = playerAiming.GetFlyingEndPosition ();
			Vector3 middle_position = Vector3.Lerp (start, end, 0.5f);
			middle_position.z = middle_position.z - 0.41f;
			this.cameraPos = new Vector3 [2];
			this.cameraPos [0] = new Vector3 (middle_position.x + 0.12f, middle_position.y - 0.06f, middle_position.z + 2f);
			// Effect 3 ends 2 units in front of the target rather than near the flight end.
			this.cameraPos [1] = new Vector3 (targetTransform.position.x - 0.02f, targetTransform.position.y, targetTransform.position.z - 2);
		}else if (flyingEffect == 4) {
			Vector3 start = playerAiming.GetFlyingStartPosition ();
			Vector3 end = playerAiming.GetFlyingEndPosition ();
			// Effect 4 aims its end view at the flight end at height 0.5.
			Vector3 target = new Vector3 (end.x, 0.5f, end.z) ;
			// The opening view frames the point 2% along the flight.
			Vector3 start_p = Vector3.Lerp (start, end, 0.02f);
			this.cameraPos = new Vector3 [2];
			this.cameraQuaternions = new Quaternion[2];
			this.cameraPos [0] = new Vector3 (start_p.x,start_p.y + 0.5f, start_p.z - 2.2f);
			this.cameraPos [1] = new Vector3 (end.x+ 0.04f, 0.5f, end.z - 1.8f);
			this.cameraQuaternions [0] = Quaternion.LookRotation(start_p - this.cameraPos [0] );
			this.cameraQuaternions [1] = Quaternion.LookRotation(target - this.cameraPos [1] );
			this.keyPoints = new float[]{ 0, 1f };
		} else {
			Vector3 start = playerAiming.GetFlyingStartPosition();
			Vector3 end = playerAiming.GetFlyingEndPosition();
			Vector3 start_p = Vector3.Lerp(start, end, 0.02f);
			this.cameraPos = new Vector3[2];
			this.cameraQuaternions = new Quaternion[2];
			// Random x jitter of ±0.07 makes repeated shots frame differently.
			this.cameraPos[0] = new Vector3(start_p.x + UnityEngine.Random.value * 0.14f - 0.07f, start_p.y + 0.2f, start_p.z - 1.1f);
			// A ground hit lifts the end view 0.5 above the landing point instead of the small
			// 0.01 to 0.03 lift.
			if (!playerAiming.isArrowHitGround()) {
				this.cameraPos[1] = new Vector3(end.x + UnityEngine.Random.value * 0.08f - 0.04f, end.y + UnityEngine.Random.value * 0.02f + 0.01f, end.z - 1.6f);
			} else { 
				this.cameraPos[1] = new Vector3(end.x + 0.04f, end.y + 0.5f, end.z - 1.6f);
			}
			this.cameraQuaternions[0] = Quaternion.LookRotation(start_p - this.cameraPos[0]  );
			this.cameraQuaternions[1] = Quaternion.LookRotation(end - this.cameraPos[1] );
			this.keyPoints = new float[]{ 0, 1 };
		}
		this.stateSlow = 0;
	}

}
