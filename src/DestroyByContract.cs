/*
 * On any trigger contact, reports this balloon's UniqueIds id to PlayerAiming when both are set,
 * destroys the parent object and plays the balloon sound; Init supplies the PlayerAiming link.
 */
using UnityEngine;

public class DestroyByContract : MonoBehaviour {
	
	public const int COLOR_RED = 0;
	public const int COLOR_YELLOW = 1;
	public const int COLOR_GREEN = 2;
	
	private PlayerAiming playerAiming;
	private UniqueIds ids;
	
	void Awake()
	{
		ids =  GetComponent<UniqueIds>();
	}
	
	public void Init(PlayerAiming playerAiming)
	{
		this.playerAiming = playerAiming;
	}
	
	void OnTriggerEnter(Collider other) {
		if (playerAiming != null && ids != null) {
			this.playerAiming.BalloonShoot (ids.id);
		}
		Destroy (transform.parent.gameObject);
		SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_BALLOON);
		
	}
}
