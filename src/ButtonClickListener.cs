/*
 * Forwards an NGUI click to the listener with this button's id and plays the button sound,
 * ignoring clicks while the button is missing, disabled or in its disabled state.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ButtonClickListener : MonoBehaviour {
	public OnButtonClickListener buttonClickListener;	
	public UIButton button;
	public int buttonId=-1;
	void Awake(){
		button=GetComponent<UIButton>();
	}
	
	void OnClick(){
		if(button==null || button.enabled==false || button.isEnabled==false || button.state==UIButtonColor.State.Disabled){
			return;
		}
		LogUtils.w("on click!"+buttonId+"  "+buttonClickListener);
		if(buttonClickListener!=null){
			buttonClickListener.OnButtonClick(buttonId);
		}
		SingletonDontDestroy<SoundManager>.Instance.PlaySound(SoundIds.SOUND_BUTTON);
	}
}
