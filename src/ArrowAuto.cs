/*
 * Moves an arrow in a straight line from a start point to an end point using a linear
 * interpolator, and runs the registered finish callbacks once the factor reaches 1. After that,
 * the arrow stays attached to a target. Init sets the path and clears any attachment. SetOffset
 * records the arrow's current offset from the target and switches LateUpdate into follow mode.
 * With a score of -1, the arrow instead drifts by the given velocity while it is above y = 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArrowAuto : MonoBehaviour
{
    List<EventDelegate> onFinished = new List<EventDelegate>();

	[HideInInspector]
	public GameController gameController;
	[HideInInspector]
	public Transform targetTransform;

	private bool isOffsetSet = false;
	private float offsetXBetweenTargetAndArrow = 0f;
	private float offsetYBetweenTargetAndArrow = 0f;
	private int score = 0;
	private Vector3 targetSpeed = Vector3.zero;

    public void SetOnFinished(EventDelegate del) {
        EventDelegate.Set(onFinished, del);
    }

	private Vector3 startPos;
	private Vector3 endPos;
	private float duration;
	private Interpolator interpolator;
	void Update() {
		if (interpolator == null) return;
		interpolator.Update();
		float factor = interpolator.Get();
		transform.position = Vector3.Lerp(startPos, endPos, factor);
		// The callbacks are cleared after they run, so later frames where the factor is still at
		// or above 1 do not fire them again.
		if (factor >= 1.0f) {
            EventDelegate.Execute(onFinished);
            onFinished.Clear();

		}

		
	}
	/// <summary>
	/// LateUpdate runs after Update in the same frame, so the follow or drift position here
	/// overrides the lerped position set in Update.
	/// </summary>
	void LateUpdate()
	{
		if (isOffsetSet)
		{
			if (score != -1)
			{
				//follow target
				transform.position = new Vector3(targetTransform.position.x + offsetXBetweenTargetAndArrow,
				                                 targetTransform.position.y + offsetYBetweenTargetAndArrow,
				                                 transform.position.z);
			}
			else if(transform.position.y > 0)
			{
				//hit the ground
				transform.position = transform.position + Time.deltaTime*targetSpeed;
			}
			// Once attached, the state switch below is skipped entirely.
			return;
		}

		switch (gameController.arrowState)
		{
		case GameState.Prepare:
		case GameState.Idle:
		case GameState.StartTouching:
		case GameState.Touching:
			isOffsetSet = false;
			break;
		// Offsets are refreshed every frame during flight, but isOffsetSet stays false, so the
		// arrow does not follow the target yet.
		case GameState.Flying:
			offsetXBetweenTargetAndArrow = transform.position.x - targetTransform.position.x;
			offsetYBetweenTargetAndArrow = transform.position.y - targetTransform.position.y;
			break;
		case GameState.Dead:
			if (isOffsetSet)
			{
				if (score != -1)
				{
					//follow target
					transform.position = new Vector3(targetTransform.position.x + offsetXBetweenTargetAndArrow,
					                                 targetTransform.position.y + offsetYBetweenTargetAndArrow,
					                                 transform.position.z);
				}
				else if(transform.position.y > 0)
				{
					//hit the ground
					transform.position = transform.position + Time.deltaTime*targetSpeed;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Any score other than -1 makes the arrow keep its current offset from the target. For
	/// example, an arrow at x=5 with the target at x=3 stores an offset of 2, so it stays 2 units
	/// to the target's right as the target moves.
	/// </summary>
	public void SetOffset(int score, Vector3 targetSpeed)
	{
		this.score = score;
		this.targetSpeed = targetSpeed;
		offsetXBetweenTargetAndArrow = transform.position.x - targetTransform.position.x;
		offsetYBetweenTargetAndArrow = transform.position.y - targetTransform.position.y;
		isOffsetSet = true;
	}

	public void Init(GameController gameController, Transform targetTransform, Vector3 startPos, Vector3 endPos, float duration)
	{
		this.gameController = gameController;
		this.targetTransform = targetTransform;
		this.startPos = startPos;
		this.endPos = endPos;
		enabled = true;

		// Points the arrow along its flight direction.
		transform.rotation = Quaternion.LookRotation(endPos - startPos);

		interpolator = Interpolator.CREATE(Interpolator.EaseType.Linear, 0, 1, duration);

		// Resets attachment so that a reused arrow flies its new path instead of following the old
		// target.
		isOffsetSet = false;
	}
}
