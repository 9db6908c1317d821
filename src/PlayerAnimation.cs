/*
 * Drives the player's bow animation and the main camera's field of view from the game controller's
 * arrow state in each LateUpdate. The draw plays once when touching starts and moves the
 * controller to Touching when it ends. Firing plays the fire clip, then idle. Per-shot flags keep
 * the one-shot clips and the sound from repeating and are reset in the earlier states. On an
 * online opponent's turn the Idle, drawing, Touching and Flying states leave the zoom unchanged.
 */
using UnityEngine;

public class PlayerAnimation : MonoBehaviour {
	public GameController gameController;
	public static string animation_prepare="shejianposs";
	public static string animation_idle="huxi";
	public static string animation_lagong="lagong";
	public static string animation_fire="shejian";
	public static float TIME_LAGONG=0.25f;
	
	private bool animation_lagong_played;
	private bool animation_fire_animation_played;
	private bool animation_fire_animation_finished;
	public float speedLagong=0.8f;
	
	void Awake(){
		if(animation[animation_lagong]!=null){
			// The shared static draw time is clip length over speed magnitude; e.g. a 1 s clip at
			// speed 0.8 gives 1.25 s.
			TIME_LAGONG=animation[animation_lagong].length/Mathf.Abs(speedLagong);
		}
	}
	
	public void PlayAnimation(string animationName){
		// Returns early while the clip runs, so it is not restarted.
		if(animation.IsPlaying(animationName))
			return;
		
		animation.Play(animationName);
	}
	
	public bool IsPlaying(string animationName){
		return animation.IsPlaying(animationName);
	}
	
	public bool IsFireAnimationPlayed(){
		// Reports whether the fire clip has ended, not merely started.
		return animation_fire_animation_finished;
	}
	
	void LateUpdate(){
		switch(gameController.arrowState){
		case GameState.Prepare:
			if(!animation.IsPlaying(animation_prepare) && !animation.IsPlaying(animation_idle)){
				animation.CrossFade(animation_idle);
			}
			Camera.main.fieldOfView=60;
			animation_lagong_played=false;
			break;
		case GameState.Idle:
			if(animation.IsPlaying(animation_lagong)){
				// A running draw is played backwards; otherwise the draw clip is held frozen at
				// speed 0.
				animation[animation_lagong].speed=-speedLagong;
			}
			else if(animation[animation_lagong]!=null){
				animation.Play(animation_lagong);
				animation[animation_lagong].speed=0;
			}
			if(GameVar.gameMode==GameMode.VsOnline && !GameVar.isMyTurn){
				
			}
			else if(animation[animation_lagong]!=null){
				// Zoom follows draw progress from 60 down to 55; e.g. normalizedTime 0.5 gives
				// 57.5, and Lerp clamps values past 1.
				Camera.main.fieldOfView=60-Mathf.Lerp(0, 5, animation[animation_lagong].normalizedTime);
			}
			animation_lagong_played=false;
			animation_fire_animation_played=false;
			animation_fire_animation_finished=false;
			break;
		case GameState.StartTouching:
			if(!animation_lagong_played){
				gameController.soundManager.PlaySound(SoundIds.SOUND_LAGONG);
				
				animation_lagong_played=true;
				
				if(animation[animation_lagong]!=null){
					animation[animation_lagong].speed=speedLagong;
					animation.Play(animation_lagong);
				}
			}
			// The end of the draw clip is what moves the controller to Touching.
			if(!animation.IsPlaying(animation_lagong)){
				if(GameVar.gameMode!=GameMode.VsOnline || GameVar.isMyTurn){
					Camera.main.fieldOfView=55;
				}
				gameController.ChangeState(GameState.Touching);
			}
			else{
				if(GameVar.gameMode!=GameMode.VsOnline || GameVar.isMyTurn){					
					Camera.main.fieldOfView=60-Mathf.Lerp(0, 5, animation[animation_lagong].normalizedTime);
				}
			}
			animation_fire_animation_played=false;
			animation_fire_animation_finished=false;
			break;
		case GameState.Touching:
			if(GameVar.gameMode==GameMode.VsOnline && !GameVar.isMyTurn){
				
			}
			else{
				Camera.main.fieldOfView=55;
			}
			animation_fire_animation_played=false;
			animation_fire_animation_finished=false;
			break;
		case GameState.Flying:
			if(GameVar.gameMode==GameMode.VsOnline && !GameVar.isMyTurn){
			}
			else{
				Camera.main.fieldOfView=55;
			}
			if(!animation_fire_animation_played){
				animation_fire_animation_played=true;
				
				if(animation[animation_fire]!=null){
					// The fire clip plays at 1.8x speed; the finished flag then stays set until
					// Idle or the draw states clear it.
					animation[animation_fire].speed=1.8f;
					animation.Play(animation_fire);
				}
			}
			if(!animation.IsPlaying(animation_fire)){
				animation_fire_animation_finished=true;
			}
			if(animation_fire_animation_finished && !animation.IsPlaying(animation_idle)){
				animation.Play(animation_idle);
			}
			break;
		case GameState.CameraMoveBack:
			if(animation[animation_lagong]!=null){
				animation.Play(animation_lagong);
				animation[animation_lagong].speed=0;
			}
			Camera.main.fieldOfView=60;
			break;
		}
	}
}
