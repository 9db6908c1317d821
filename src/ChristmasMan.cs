/*
 * After an initial delay, moves the object from startPos to endPos, waits three to four seconds at
 * the end, then jumps back and repeats.
 */
using UnityEngine;

public class ChristmasMan : MonoBehaviour 
{
	private float time;
	private float pauseLeft;
	public Vector3 startPos;
	public Vector3 endPos;
	public float timeDelay = 1.0f;
	public float speed = 1.0f;
	
	void Awake()
	{
		if (GlobalDefine.IsSmallPhone () || Platform.GetSDKLevel () < Var.DISABLE_ANDROID_SDK_LEVEL) {
			gameObject.SetActiveRecursively (false);
			LogUtils.w ("=====christmas man disabled");
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		time = 0;
		
		pauseLeft = 3.0f + Random.value;
	}
	
	// Update is called once per frame
	void Update () 
	{
		time += Time.deltaTime;
		if (time < timeDelay) 
		{ 
			return;
		}

		// Travel lasts 1/speed seconds: with timeDelay 1 and speed 2, time 1.25 gives progress
		// 0.5, the midpoint; Lerp holds endPos once progress passes 1.
		float progress = (time - timeDelay) * speed;
		
		transform.position = Vector3.Lerp (startPos, endPos, progress);

		
		if (progress > 1) 
		{
			pauseLeft -= Time.deltaTime;
			if(pauseLeft < 0)
			{
				pauseLeft = 3.0f + Random.value;
				time = timeDelay;
			}
		}
	}
}
