/*
 * Drives three optional particle systems from the game controller's arrowState. In the listed
 * non-flying states it clears and hides them every frame. While Flying, once either active
 * player's fire animation has played, it counts frames and activates and plays the systems on the
 * third such frame. Null particle slots are skipped throughout.
 */
using UnityEngine;

public class ParticleManager : MonoBehaviour {
	
	public ParticleSystem particleA;
	public ParticleSystem particleB;
	public ParticleSystem particleC;
	
	public GameController gameController;
	
	public PlayerAnimation playerFemaleAnimation;
	public PlayerAnimation playerMaleAnimation;
	
	private int frameCount = 0;
	
	void Update () {
		
		// Without a controller nothing changes, so the systems keep whatever state they had.
		if(gameController == null) return;
		
		switch(gameController.arrowState)
		{
			case GameState.Prepare:
			case GameState.Idle:
			case GameState.StartTouching:
			case GameState.Touching:
			case GameState.CameraMoveBack:
			{
				Clear();
				SetActive(false);
				// Resetting the counter makes each new flight wait for three qualifying frames
				// again.
				frameCount = 0;
				break;
			}
			case GameState.Flying:
			{
				if( (playerMaleAnimation.gameObject.active && playerMaleAnimation.IsFireAnimationPlayed() ) ||
				    (playerFemaleAnimation.gameObject.active && playerFemaleAnimation.IsFireAnimationPlayed())) {
					// Counting stops once the systems are active, because IsActive then returns
					// true.
					if(!IsActive()) {
						frameCount ++;
						if(frameCount > 2) {
							SetActive(true);
							Play();
						}
					}
				}
				break;
			}
		}
	}
	
	private bool IsActive()
	{
		// Activity is judged by the first non-null system, checked in the order C, B, A, since
		// SetActive toggles them all together.
		if(this.particleC != null)
			return this.particleC.gameObject.active;
		if(this.particleB != null)
			return this.particleB.gameObject.active;
		if(this.particleA != null)
			return this.particleA.gameObject.active;
		return false;
	}
	
	private void SetActive(bool active)
	{
		if(this.particleA != null)
		{
			this.particleA.gameObject.SetActiveRecursively(active);
		}
		if(this.particleB != null)
		{
			this.particleB.gameObject.SetActiveRecursively(active);
		}
		if(this.particleC != null)
		{
			this.particleC.gameObject.SetActiveRecursively(active);
		}
	}
	
	public void Clear()
	{
		if(this.particleA != null)
		{
			this.particleA.Clear();
		}
		if(this.particleB != null)
		{
			this.particleB.Clear();
		}
		if(this.particleC != null)
		{
			this.particleC.Clear();
		}
	}
	
	public void Play()
	{
		if(this.particleA != null)
		{
			this.particleA.Play();
		}
		if(this.particleB != null)
		{
			this.particleB.Play();
		}
		if(this.particleC != null)
		{
			this.particleC.Play();
		}
	}
	
	public void Stop()
	{
		if(this.particleA != null)
		{
			this.particleA.Stop();
		}
		if(this.particleB != null)
		{
			this.particleB.Stop();
		}
		if(this.particleC != null)
		{
			this.particleC.Stop();
		}
	}
	
	/// <summary>
	/// Each system gets its own start colour, taken from the argument with the matching letter.
	/// </summary>
	public void SetColor(Color colora, Color colorb, Color colorc)
	{
		if(this.particleA != null)
		{
			this.particleA.startColor = colora;
		}
		if(this.particleB != null)
		{
			this.particleB.startColor = colorb;
		}
		if(this.particleC != null)
		{
			this.particleC.startColor = colorc;
		}
	}
}
