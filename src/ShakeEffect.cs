/*
 * Jitters the object around the position that Shake records. Act is not called by this class and
 * must be invoked repeatedly; each call advances progress by frameTime. At 0.04 the shake ends
 * after about 25 calls by restoring the recorded position.
 */
using UnityEngine;

public class ShakeEffect : MonoBehaviour {
	
	public float offsetXY = 0.01f;
	public float frameTime = 0.04f;
	public bool isShaking = false;
	
	private Vector3 originalPosition;
	private float recordProgress = 0;
	
	private float lastOffsetX = 0, lastOffsetY = 0;
	
	public void Act()
	{
		if (isShaking)
		{
			recordProgress += frameTime;
			if (recordProgress > 1f)
			{
				isShaking = false;
				recordProgress  = 1.0f;
				transform.position = originalPosition;
				Init();
			}
			else
			{
				// Amplitude decays from offsetXY to a fifth of it: at progress 0.5 the radius is
				// 0.447 × 0.01. Each offset keeps a tenth of the previous one to smooth the
				// jitter.
				float radius = Mathf.Pow(0.2f, recordProgress) * offsetXY;
				float randomX = (Random.value * 2 - 1) * radius;
				float randomY = (Random.value * 2 - 1) * radius;
				
				lastOffsetX = randomX * 0.9f + lastOffsetX * 0.1f;
				lastOffsetY = randomY * 0.9f + lastOffsetY * 0.1f;
				
				transform.position = new Vector3(originalPosition.x + lastOffsetX, originalPosition.y + lastOffsetY, originalPosition.z);
			}
		}
	}
	
	public bool IsShaking ()
	{
		return isShaking;
	}
	
	void Init()
	{
		originalPosition = transform.position;
		recordProgress = 0;
		lastOffsetX = 0;
		lastOffsetY = 0;
	}
	
	public void Shake ()
	{
		Init ();
		isShaking = true;
	}
}
