/*
 * Deactivates this object at startup unless the current festival matches FESTIVAL_TYPE; Show
 * toggles it afterwards.
 */
using UnityEngine;

public class FestivalShow : MonoBehaviour 
{
	public Festivals FESTIVAL_TYPE = Festivals.Christmas;
	
	void Awake()
	{
		if (GameHelper.GetFestivalType () != FESTIVAL_TYPE)
		{
			gameObject.SetActiveRecursively(false);
			return;
		}
	}
	
	public void Show(bool visible)
	{
		gameObject.SetActiveRecursively(visible);
	}
}
