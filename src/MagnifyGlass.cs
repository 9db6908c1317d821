/*
 * Aims a magnifying camera along the main camera's line of sight through a magnifier centre, at a
 * fixed distance behind the point where that line reaches the target's depth. SetCameraVisible
 * turns the camera on, unless GameVar's magnify index is -1. Update does nothing while the camera
 * object is inactive or no target is set, and it switches the camera off if the centre is missing.
 */
using UnityEngine;

public class MagnifyGlass : MonoBehaviour
{
	public Camera		m_MagnifyingCamera;
	public GameObject	m_target;
	public float		magDis	= 3;

	public Transform 	m_MagnifierCenter;

	private Camera 		m_MainCamera;
	private	Vector3		tMainPos;
	private	Vector3		centerPos;

	// Use this for initialization
	void Start () {
		m_MainCamera = Camera.main;
	}
	
	public void SetCameraVisible(bool visible)
	{
		if (visible && GameVar.GetMagnifyIndex() == -1)
			visible	= false;

		m_MagnifyingCamera.gameObject.SetActiveRecursively(visible);

		if (m_MagnifierCenter != null)
		{
			m_MagnifierCenter.gameObject.SetActiveRecursively(visible);
		}
	}

	public void SetTarget(GameObject target)
	{
		m_target	= target;
	}

	public void SetMagnifierCenter(Transform magnifierCenter)
	{
		m_MagnifierCenter	= magnifierCenter;

		if (magnifierCenter != null)
		{
			magnifierCenter.gameObject.SetActiveRecursively(false);
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if (!m_MagnifyingCamera.gameObject.active || m_target == null)
			return;

		if (m_MagnifierCenter == null)
		{
			m_MagnifyingCamera.gameObject.SetActiveRecursively(false);
			return;
		}
		m_MagnifyingCamera.gameObject.SetActiveRecursively(true);

		centerPos			= m_MagnifierCenter.position; 
		tMainPos 			= m_MagnifierCenter.position; 
		// Projecting to the screen and back with z set to the target's z finds a point on the main
		// camera's ray through the centre at that depth.
		tMainPos 			= m_MainCamera.WorldToScreenPoint(tMainPos);
		tMainPos.z			= m_target.transform.position.z; 
		tMainPos 			= m_MainCamera.ScreenToWorldPoint(tMainPos); 
				
		if(tMainPos.y < 0)
		{
			// Pulls a point below y 0 back onto the y = 0 plane. For example, a centre at y 2 and
			// a point at y -2 give t = 2/4 = 0.5, which lands at y 0.
			tMainPos = Vector3.Lerp(centerPos, tMainPos, centerPos.y/(centerPos.y-tMainPos.y)); 
		}
		
		Vector3 v_dir = (tMainPos - centerPos).normalized;
		// Placing the camera magDis behind the point, looking along the centre-to-point direction,
		// frames the target from the magnifier's side.
		m_MagnifyingCamera.transform.position	= tMainPos - magDis*v_dir;
		m_MagnifyingCamera.transform.rotation	= Quaternion.LookRotation(v_dir);
	}

	private void SetLook(Vector3 pStart, Vector3 pMiddle)
	{ 
		// Looks at the reflection of pStart through pMiddle, which is pMiddle + (pMiddle −
		// pStart).
		Vector3 pDir = new Vector3(2 * pMiddle.x - pStart.x, 2 * pMiddle.y - pStart.y, 2 * pMiddle.z - pStart.z); 
		m_MagnifyingCamera.transform.LookAt(pDir); 
	}
}
