/*
 * Reports a click to its listener as a scroll-view id and item id pair, but only while this
 * component is enabled.
 */
using UnityEngine;

public class ItemClicker : MonoBehaviour {
	public int scrollViewId;
	public int id;
	public OnItemClickerListener itemClickListener;
	void OnClick(){
		if(!enabled)return;
		Debug.Log("item clicker on click!"+id);
		if(itemClickListener!=null){
			itemClickListener.OnItemClick(scrollViewId, id);
		}
	}
}
