/*
 * Places the target at the start of a shot and sweeps it sideways while the player aims.
 * InitPositions reads the online match data, the reward or gift mode, or the current level's data.
 * It sets speed and position and picks the visible target model through SetTargetDynamic. Update
 * then moves the target back and forth in the aiming states, shakes it on Dead and keeps the
 * magnifier pointed at it. While the controller is paused, none of this runs, including the
 * magnifier update.
 */
using UnityEngine;

public class TargetSetPosition : MonoBehaviour {
	public float speedX;
	private float moveOffsetX;
	private float moveMaxX=2.5f;
	public GameController gameController;
	public MagnifyGlass magnifyGlass;
	
	private ShakeEffect shakeEffect;
	
	public GameObject targetDynamic;
	public GameObject targetDynamicFrame;
	public GameObject targetStatic;
	public GameObject targetReward;
	public GameObject targetGift;
	private int targetType=0;
	private float startX;
	public float targetPositionZ=30;
	
	void Awake(){
		shakeEffect=GetComponent<ShakeEffect>();
	}
	
	void Update(){
		if(gameController.paused)return;
		switch(gameController.arrowState){
		case GameState.Prepare:
		case GameState.Idle:
		case GameState.StartTouching:
		case GameState.Touching:
			// The offset builds up relative to startX; e.g. speed 2, offset 2.4 and a 0.1 s frame
			// give 2.6, which clamps to 2.5 and turns the speed to -2.
			moveOffsetX+=Time.deltaTime*speedX;
			// Bounces between -2.5 and +2.5 around startX, clamping to the edge and reversing
			// speed on overshoot.
			if(speedX>0 && moveOffsetX>moveMaxX){
				speedX=-speedX;
				moveOffsetX=moveMaxX;
			}
			else if(speedX<0 && moveOffsetX<-moveMaxX){
				speedX=-speedX;  
				moveOffsetX=-moveMaxX;
			}
			// Only X changes here; Y and Z stay as InitPositions set them.
			transform.position=new Vector3(startX+moveOffsetX, transform.position.y, transform.position.z);
			break;
		case GameState.Dead:
			shakeEffect.Act();
			break;
		}
		
		if(magnifyGlass!=null){
			magnifyGlass.SetTarget(gameObject);
		}
	}
	
	public int GetTargetType(){
		return targetType;
	}
	
	/// <summary>
	/// Shows exactly one visual group: 0 static, 1 moving with its frame placed on the target, 2
	/// reward, 3 gift. Any other value only stores the type.
	/// </summary>
	private void SetTargetDynamic(int type){
		targetType=type;
		if(type==1){
			targetDynamicFrame.SetActiveRecursively(true);
			targetDynamic.SetActiveRecursively(true);
			targetStatic.SetActiveRecursively(false);
			targetReward.SetActiveRecursively(false);
			targetGift.SetActiveRecursively(false);
			
			targetDynamicFrame.transform.position=transform.position;
		}
		else if(type==0){
			targetDynamicFrame.SetActiveRecursively(false);
			targetDynamic.SetActiveRecursively(false);
			targetReward.SetActiveRecursively(false);
			targetGift.SetActiveRecursively(false);
			targetStatic.SetActiveRecursively(true);
		}
		else if(type==2){
			targetDynamicFrame.SetActiveRecursively(false);
			targetDynamic.SetActiveRecursively(false);
			targetStatic.SetActiveRecursively(false);
			targetGift.SetActiveRecursively(false);
			targetReward.SetActiveRecursively(true);
		}
		else if(type==3){
			targetDynamicFrame.SetActiveRecursively(false);
			targetDynamic.SetActiveRecursively(false);
			targetStatic.SetActiveRecursively(false);
			targetReward.SetActiveRecursively(false);
			targetGift.SetActiveRecursively(true);
		}
	}
	
	public int InitPositions(){
		if(GameVar.gameMode==GameMode.VsOnline){
			speedX=GameVar.vsOnlineData.Speedx;
			// Online data sets Y as well as X and Z, while single-player keeps the target's
			// current Y.
			targetPositionZ=GameVar.vsOnlineData.Posz;
			if(GameVar.vsOnlineData.Type==0){
				// Static targets store X in moveOffsetX, moving ones in startX; the other is
				// cleared.
				moveOffsetX=GameVar.vsOnlineData.Posx;
				startX=0;
				transform.position=new Vector3(moveOffsetX, GameVar.vsOnlineData.Posy, targetPositionZ);
				SetTargetDynamic(0);
			}
			else{
				startX=GameVar.vsOnlineData.Posx;
				moveOffsetX=0;
				transform.position=new Vector3(startX, GameVar.vsOnlineData.Posy, targetPositionZ);
				SetTargetDynamic(1);
			}
			return -1;
		}
		else if(GameVar.gameMode==GameMode.Reward){
			moveOffsetX=0;
			speedX=0;
			// Reward and gift targets stand still at X 0, with the level's targetPosY as depth;
			// the return value comes from their pattern manager.
			transform.position=new Vector3(0, transform.position.y, GameVar.dataLevel.targetPosY);
			SetTargetDynamic(2);
			
			return targetReward.GetComponent<BalloonPatternManager>().InitPattern();
		}
		else if(GameVar.gameMode==GameMode.Gift){
			moveOffsetX=0;
			speedX=0;
			transform.position=new Vector3(0, transform.position.y, GameVar.dataLevel.targetPosY);
			SetTargetDynamic(3);
			
			return targetGift.GetComponent<GiftPatternManager>().InitPattern();
		}
		
		// Outside these modes, a missing level leaves the target where it was and returns -1.
		if(GameVar.dataLevel==null)return -1;
		
		speedX=GameVar.dataLevel.targetMoveSpeedX;
		targetPositionZ=GameVar.dataLevel.targetPosY;
		// With startX 0, Update's startX plus offset gives the same X, so whether a type-0 target
		// moves depends only on speedX.
		if(GameVar.dataLevel.targetType==0){
			moveOffsetX=GameVar.dataLevel.targetPosX;
			startX=0;
			transform.position=new Vector3(moveOffsetX, transform.position.y, targetPositionZ);
			SetTargetDynamic(0);
		}
		else{
			startX=GameVar.dataLevel.targetPosX;
			moveOffsetX=0;
			transform.position=new Vector3(startX, transform.position.y, targetPositionZ);
			SetTargetDynamic(1);
		}
		return -1;
	}
}
