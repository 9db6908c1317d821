/*
 * Copies the target's position and rotation in every late update, and does nothing while no target
 * is set.
 */
using UnityEngine;

public class ArrowFollow : MonoBehaviour {

	public Transform targetToFollow;

	void LateUpdate()
	{
		if (targetToFollow == null) return;
		transform.position = targetToFollow.position;
		transform.rotation = targetToFollow.rotation;
	}
}
