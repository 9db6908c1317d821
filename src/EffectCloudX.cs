/*
 * Slides the object along x at speed units per second and stays inactive on small phones or low
 * SDK levels; speed is zero until SetSpeed runs.
 */
using UnityEngine;

public class EffectCloudX : MonoBehaviour {
	
	private float speed;
	
	void Awake()
	{
		if (GlobalDefine.IsSmallPhone () || Platform.GetSDKLevel () < Var.DISABLE_ANDROID_SDK_LEVEL) {
			gameObject.SetActiveRecursively(false);
		}
	}
	
	public void SetSpeed(float speed)
	{
		this.speed = speed;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(transform.position.x+speed*Time.deltaTime, transform.position.y, transform.position.z);
	}
	
}
