/*
 * Animates one gift item placed by GiftPatternManager. Each frame it adds a small wobble that
 * bounces within ±0.2 on x and y, and it spins around y by 0.2 degrees per frame in a random
 * direction. Type 0 hovers over its point, while type 1 travels linearly between neighbouring
 * points of the shared path, spending two seconds on each leg before advancing. SetInitPosition
 * must run before the first Update, because Update reads pos.
 */
using UnityEngine;

public class GiftEffect : MonoBehaviour 
{
	private float offsetX;
	private float offsetY;
	
	private float speedX;
	private float speedY;
	private float moveTime = 2f;
	private Vector3[] pos;
	private int pointIndex;
	private float angle = 0f;
	private bool rotate_linear;
	private bool rotate_up = false;
	
	private Interpolator moveInterpolator;
	
	// rotate static, type 0
	// move, type 1
	private int type;
	
	void Awake()
	{
		offsetX = 0;
		offsetY = 0;
		
		speedX = 0.0005f + Random.value * 0.0005f;
		speedY = 0.0005f + Random.value * 0.0005f;
		
		moveInterpolator = Interpolator.CREATE (Interpolator.EaseType.Linear, 0, 1, moveTime);
	}
	
	public void SetInitPosition(int type,Vector3[] pos, int index,bool rotate)
	{
		this.type = type;
		this.pos = pos;
		this.pointIndex = index;
		this.rotate_linear = rotate;
		
		rotate_up = (Random.value > 0.5) ? true : false;
	}
	
	void Update () 
	{
		offsetX += speedX;
		// Undoing the step and flipping the sign turns the wobble at ±0.2; per-frame speeds of
		// 0.0005 to 0.001 make a full sweep take 400 to 800 frames.
		if(Mathf.Abs(offsetX) > 0.2f)
		{
			offsetX -= speedX;
			speedX *= -1;
		}
		offsetY += speedY;
		if(Mathf.Abs(offsetY) > 0.2f)
		{
			offsetY -= speedY;
			speedY *= -1;
		}
		
		if (type == 0)	// rotate
		{
			transform.localPosition = new Vector3 (pos[pointIndex].x + offsetX, pos[pointIndex].y + offsetY, 0);
			
			transform.localEulerAngles = new Vector3 (0, angle += (rotate_up ? 0.2f : -0.2f), 0);
		} 
		else	// move
		{
			moveInterpolator.Update();
			float moveLinear = moveInterpolator.Get();
			int next = (pointIndex+1) % pos.Length;
			
			if(!rotate_linear)
			{
				// Walks the loop backwards. Adding pos.Length keeps the index non-negative, e.g.
				// pointIndex=0 with 8 points gives 7.
				next =  (pointIndex + pos.Length - 1) % pos.Length; 
			}
			
			Vector3 movePos = Vector3.Lerp(pos[pointIndex],pos[next],moveLinear);
			
			transform.localPosition = new Vector3 (movePos.x + offsetX, movePos.y + offsetY, 0);
			
			transform.localEulerAngles = new Vector3 (0, angle += (rotate_up ? 0.2f : -0.2f), 0);
			
			if(moveInterpolator.IsCompleted())
			{
				moveInterpolator.Init(0,1,moveTime);
				pointIndex = next;
			}
		}
		
		
		
	}
}
