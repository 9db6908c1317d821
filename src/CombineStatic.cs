using UnityEngine;

public class CombineStatic : MonoBehaviour
{
	// Use this for initialization
	void Awake ()
	{
		// The combined children render from a shared batch and must not be moved, rotated or
		// scaled after this.
		StaticBatchingUtility.Combine(gameObject);	
	}
}
