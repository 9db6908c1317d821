/*
 * On start, runs the global screen setup and logs this object's local scale.
 */
using UnityEngine;

public class ObjFitScreen : MonoBehaviour
{
	void Start ()
	{
        GlobalDefine.init();
        Debug.Log("--------- " + transform.localScale.x + "  " + transform.localScale.y + "  " + transform.localScale.z);
	}
}
