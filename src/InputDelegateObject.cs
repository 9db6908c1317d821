/*
 * Registers its game object with the InputManager as a UI or game-scene input delegate, chosen by
 * inputDelegateType, without handling any events itself.
 */
using UnityEngine;

public class InputDelegateObject : MonoBehaviour, InputDelegate {
	public InputDelegateType inputDelegateType;
	public InputManager inputManager;

	private void Awake() {
		if (inputManager == null) {
			return;
		}
		
		if (inputDelegateType == InputDelegateType.UI_DELEGATE) {
			inputManager.AddUIInputDelegate(this);
		} else {
			inputManager.AddGameSceneInputDelegate(this);
		}
	}

	// A destroyed delegate leaves its manager's lists, so the manager never asks it again.
	private void OnDestroy() {
		if (inputManager != null) {
			inputManager.uiInputDelegateList.Remove(this);
			inputManager.gameInputDelegateList.Remove(this);
		}
	}

	// InputDelegate
	public bool IsActive() {
		// While active, a UI-type instance alone makes InputManager treat mouse input as UI and
		// skip game delegates; its false key-up result lets Escape pass on.
		return gameObject.active;
	}
	
	public bool HandleTouchEvent() {
		return false;
	}
	public bool HandleKeyDownEvent(KeyCode keyCode) {
		return false;
	}
	public bool HandleKeyEvent(KeyCode keyCode) {
		return false;
	}
	public bool HandleKeyUpEvent(KeyCode keyCode) {
		return false;
	}
}
