/*
 * Makes an object bob around its starting local position: each frame adds a per-axis speed to an
 * offset, and when the offset's magnitude would pass 0.2 it undoes that step and reverses the
 * speed.
 */
using UnityEngine;

public class BalloonEffect : MonoBehaviour 
{
	private float	offsetX;
	private float	offsetY;
	private float	speedX;
	private float	speedY;
	Vector3	initPosition;
	
	
	// Use this for initialization
	void Awake ()
	{
		initPosition	= transform.localPosition;
		
		offsetX	= 0;
		offsetY	= 0;
		// Speeds fall between 0.0005 and 0.001 per frame and are drawn separately per axis, so X
		// and Y drift out of step.
		speedX	= 0.0005f + Random.value*0.0005f;
		speedY	= 0.0005f + Random.value*0.0005f;
	}
	
	public void SetInitPosition(float x, float y,float z)
	{
		initPosition.x	= x;
		initPosition.y	= y;
		initPosition.z	= z;
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		offsetX	+= speedX;
		if (Mathf.Abs (offsetX) > 0.2f)
		{
			// Undoing the step keeps the offset within ±0.2. For example, 0.1995 + 0.0008 = 0.2003
			// is rolled back to 0.1995, and the speed becomes -0.0008.
			offsetX 	-= speedX;
			speedX		*= -1;
		}
		offsetY	+= speedY;
		if (Mathf.Abs (offsetY) > 0.2f)
		{
			offsetY 	-= speedY;
			speedY		*= -1;
		}
		transform.localPosition	= new Vector3(initPosition.x + offsetX, initPosition.y+offsetY, 0);	
	}
	
}
