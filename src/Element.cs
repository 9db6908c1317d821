/*
 * Holds one particle's motion state and, in LateUpdate, copies x, y and angle onto its local
 * transform.
 */
using UnityEngine;

public class Element :MonoBehaviour
{
	public int id;
	public float radius;
	public float x;
	public float y;
	public float vx;
	public float vy;
	public float angle;
	public float deltaAngle;
	
	public void LateUpdate()
	{
	transform.localPosition=new Vector3(x,y,0);
	transform.localEulerAngles=new Vector3(0,0,angle);
	}
}
