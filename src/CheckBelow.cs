/*
 * Keeps this object's height at 2 or above, raising it after each frame's movement.
 */
using UnityEngine;

public class CheckBelow: MonoBehaviour {
	void LateUpdate() {
		if(transform.position.y < 2)
			transform.position = new Vector3(transform.position.x, 2, transform.position.z);
	}
}
