/*
 * Enables the TrailRenderer in Awake and again on every enable, but only on devices that are not
 * small, count as good and report memory of at least DISABLE_MEMORY.
 */
using UnityEngine;

public class TrailRenderEnabler : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		if (!GlobalDefine.IsSmallPhone() 
			&& GlobalDefine.IsGoodPhone()
			&& Platform.GetMemoryInfo() >= Var.DISABLE_MEMORY
		)
		{
			GetComponent<TrailRenderer>().enabled	= true;
		}
	}

	void OnEnable()
	{
		if (!GlobalDefine.IsSmallPhone() 
			&& GlobalDefine.IsGoodPhone()
			&& Platform.GetMemoryInfo() >= Var.DISABLE_MEMORY
			)
		{
			GetComponent<TrailRenderer>().enabled	= true;
		}
	}
}
