/*
 * Routes left-mouse and Escape/Backspace input between two ordered delegate lists, UI first and
 * game scene second. Delegates join through the Add methods, which ignore nulls and references
 * already listed.
 */
using UnityEngine;
using System.Collections.Generic;

public interface InputDelegate {
	bool IsActive();
	bool HandleTouchEvent();
	bool HandleKeyDownEvent(KeyCode keyCode);
	bool HandleKeyEvent(KeyCode keyCode);
	bool HandleKeyUpEvent(KeyCode keyCode);			// onKeyUp
}

public class InputManager : MonoBehaviour {
	
	public List<InputDelegate> uiInputDelegateList = new List<InputDelegate>();
	public List<InputDelegate> gameInputDelegateList = new List<InputDelegate>();
	
	public void AddUIInputDelegate(InputDelegate inputDelegate) {
		if (inputDelegate == null) {
			return;
		}
		Debug.Log("input manager add ui input delegate!");
		
		foreach (InputDelegate item in uiInputDelegateList) {
			if (item != null && item == inputDelegate) {
				return;
			}
		}
		
		uiInputDelegateList.Add (inputDelegate);
	}
	
	public void AddGameSceneInputDelegate(InputDelegate inputDelegate) {
		if (inputDelegate == null) {
			return;
		}
		Debug.Log("input manager add game scene input delegate!");
		
		foreach (InputDelegate item in gameInputDelegateList) {
			if (item != null && item == inputDelegate) {
				return;
			}
		}
		
		gameInputDelegateList.Add (inputDelegate);
	}
	
	void Update () {
		TouchDelegateType touchDelegate = TouchDelegateType.NONE;
		// Any active UI delegate claims the touch without being called. Otherwise, if UICamera
		// reports nothing hovered, only the first active game delegate gets HandleTouchEvent, and
		// its result is ignored.
		if (Input.GetMouseButton(0) || Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0)) {
			foreach (InputDelegate item in uiInputDelegateList) {
				if (item != null && item.IsActive()) {
					touchDelegate = TouchDelegateType.UI;
					break;
				}
			}
			
			if (touchDelegate == TouchDelegateType.NONE) {
				if (UICamera.hoveredObject == null) {
					foreach (InputDelegate item in gameInputDelegateList) {
						if (item != null && item.IsActive()) {
							item.HandleTouchEvent();
							break;
						}
					}
				}
			}
		}
		
		// Backspace is passed on as Escape. The first active UI delegate that returns true stops
		// routing; otherwise every active game delegate is called. A touch claimed by UI in the
		// same frame also keeps the key from game delegates.
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Backspace)) {
			foreach (InputDelegate item in uiInputDelegateList) {
				if (item != null && item.IsActive() && item.HandleKeyUpEvent(KeyCode.Escape)) {
					touchDelegate = TouchDelegateType.UI;
					Debug.Log("---scene- handle key event::" + item);
					break;
				}
			}
			
			if (touchDelegate == TouchDelegateType.NONE) {
				foreach (InputDelegate item in gameInputDelegateList) {
					if (item != null && item.IsActive()) {
						item.HandleKeyUpEvent(KeyCode.Escape);
					}
				}
			}
		}
	}
}
