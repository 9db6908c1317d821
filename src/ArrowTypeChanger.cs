/*
 * Replaces the displayed arrow object with an instance of one of the arrows prefabs. The new
 * instance inherits the old object's layer, parent, local position, rotation, scale and active
 * state. The new object then becomes arrowDefault for later calls.
 */
using UnityEngine;

public class ArrowTypeChanger : MonoBehaviour {

	public GameObject[] arrows;
	public bool isChangeArrow = false;
	public GameObject arrowDefault;


	//for checking
	public int arrowIndex = -1;
	void Update()
	{
		if (isChangeArrow)
		{
			isChangeArrow = false;
			ChangeArrow(arrowIndex, false);
		}
	}
	
	/// <summary>
	/// changes the arrow.
	/// </summary>
	/// <returns>The arrow.</returns>
	/// <param name="arrowIndex">Arrow index.</param>
	public GameObject ChangeArrow(int arrowIndex, bool clearAssets)
	{
		// An out-of-range index, the index already shown, or a missing current arrow all return
		// the current arrow unchanged.
		if (arrowIndex < 0 
		    || arrowIndex >= arrows.Length 
		    || arrowIndex == this.arrowIndex
		    || arrowDefault == null)
		{
			return arrowDefault;
		}

		this.arrowIndex = arrowIndex;

		// These values are captured before Destroy, since the old object is about to go away.
		int layer = arrowDefault.layer;
		bool active = arrowDefault.active;
		Vector3 pos = arrowDefault.transform.localPosition;
		Vector3 rot = arrowDefault.transform.localEulerAngles;
		Vector3 scale = arrowDefault.transform.localScale;
		Transform parent = arrowDefault.transform.parent;
		Destroy(arrowDefault.gameObject);

		//unload old asset
		if (clearAssets && Platform.GetMemoryInfo() <= Var.DISABLE_MEMORY) Resources.UnloadUnusedAssets();
		
		//display a new one
		GameObject newArrow = Instantiate(arrows[arrowIndex]) as GameObject;
		newArrow.layer = layer;
		newArrow.transform.parent = parent;
		newArrow.transform.localPosition = pos;
		newArrow.transform.localEulerAngles = rot;
		newArrow.transform.localScale = scale;
		newArrow.SetActiveRecursively(active);
		
		arrowDefault = newArrow;
		
		return newArrow;
	}
}
