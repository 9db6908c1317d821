/*
 * Drifts an object around its world starting position, bouncing within ±40 on X and ±20 on Y by
 * reversing each axis's speed at the edge, and keeps the original z.
 */
using UnityEngine;

public class BalloonEffect1 : MonoBehaviour 
{
	private float	offsetX;
	private float	offsetY;
	private float	speedX;
	private float	speedY;
	Vector3	initPosition;
	
	
	// Use this for initialization
	void Awake ()
	{
		initPosition	= transform.position;
		offsetX			= 0;
		offsetY			= 0;
		// Gives 0.6 × (0.01 to 0.02), that is 0.006 to 0.012 world units per frame.
		speedX			= 0.6f*(0.010f + Random.value*0.010f);
		speedY			= 0.6f*(0.010f + Random.value*0.010f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		offsetX	+= speedX;
		if (Mathf.Abs (offsetX) > 40f)
		{
			offsetX 	-= speedX;
			speedX		*= -1;
		}
		offsetY	+= speedY;
		if (Mathf.Abs (offsetY) > 20f)
		{
			offsetY 	-= speedY;
			speedY		*= -1;
		}
		transform.position	= new Vector3(initPosition.x + offsetX, initPosition.y+offsetY, initPosition.z);	
	}
}
