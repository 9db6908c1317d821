/*
 * Swaps the player's bow model for a prefab chosen by index and can mount a magnifier prefab on
 * its aiming sign. ChangeBow is called directly, or on the next Update after isChangeBow is set,
 * using bowIndex and the saved magnifier index. The new bow takes the old one's transform, parent,
 * name and active state, and its sign is handed to the aiming component.
 */
using UnityEngine;

public class PlayerChangeEquiptment : MonoBehaviour {
	public GameObject[] magnifies;
	public GameObject[] bows;
	
	public PlayerAiming playerAiming;
	
	public int bowIndex=0;
	public bool isChangeBow=false;
	
	public GameObject bowDefault;
	public Transform magnifyGlass;
	
	public void DisableGlass(){
		if(magnifyGlass!=null){
			magnifyGlass.gameObject.SetActiveRecursively(false);
		}
	}
	
	void Update(){
		if(isChangeBow==true){
			isChangeBow=false;
			ChangeBow(bowIndex, GameVar.GetMagnifyIndex());
		}
	}
	
	public void ChangeBow(int bow_index, int magnify_index){
		// An out-of-range bow index or a missing current bow leaves everything unchanged.
		if(bow_index < 0 || bow_index>=bows.Length || bowDefault==null)return;
		Debug.Log("=======change bow index2: "+bow_index+"  "+gameObject.name);
		bool active=bowDefault.gameObject.active;
		bowIndex=bow_index;		
		Vector3 localPosition=bowDefault.transform.localPosition;
		Vector3 localEulerAngles=bowDefault.transform.localEulerAngles;
		Vector3 localScale=bowDefault.transform.localScale;
		Transform parent=bowDefault.transform.parent;
		// Keeping the name lets later lookups by name find the replacement.
		string name=bowDefault.gameObject.name;
		Object.Destroy(bowDefault.gameObject);
		
		GameObject go=Object.Instantiate(bows[bow_index]) as GameObject;
		go.name=name;
		go.transform.parent=parent;
		go.transform.localPosition=localPosition;
		go.transform.localEulerAngles=localEulerAngles;
		go.transform.localScale=localScale;
		
		go.SetActiveRecursively(active);
		
		bowDefault=go;
		
		Transform sign=go.transform.Find("sign");
		playerAiming.SetAimingSignTransform(sign);
		
		// An index of -1 or out of range keeps the bow's own sign and clears the glass reference.
		if(magnify_index!=-1 && magnify_index>=0 && magnify_index<magnifies.Length && magnifies[magnify_index]!=null){
			Transform sign_default=go.transform.Find("sign/default");
			if(sign_default!=null){
				Object.Destroy(sign_default.gameObject);
			}
			
			GameObject new_magnify=Object.Instantiate(magnifies[magnify_index]) as GameObject;
			new_magnify.transform.parent=sign;
			new_magnify.transform.localScale=Vector3.one;
			new_magnify.transform.localPosition=Vector3.zero;
			new_magnify.transform.localEulerAngles=Vector3.zero;
			
			magnifyGlass=new_magnify.transform.Find("glass");
			// Freshly instantiated objects are active, so the magnifier is hidden to match an
			// inactive sign.
			if(!sign.gameObject.active){
				new_magnify.SetActiveRecursively(false);
			}
		}
		else{
			magnifyGlass=null;
		}
	}
}
