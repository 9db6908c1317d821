/*
 * Copies the follower's position and rotation onto this object in LateUpdate, after movement.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public Transform follower;

	void LateUpdate() {
		transform.position = follower.transform.position;
		transform.rotation = follower.transform.rotation;
	}
}
