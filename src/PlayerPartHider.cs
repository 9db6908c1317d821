/*
 * Deactivates the child at Root_M/jian and everything under it.
 */
using UnityEngine;

public class PlayerPartHider : MonoBehaviour
{
	public void HideParts()
	{
		transform.Find("Root_M/jian").gameObject.SetActiveRecursively(false);
	}
}
