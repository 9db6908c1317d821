/*
 * Spins the attached object about its local Y axis by half a degree each frame.
 */
using UnityEngine;

public class CameraRotator : MonoBehaviour {
	
	void Update () {
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + 0.5f, transform.localEulerAngles.z);
	}
}
