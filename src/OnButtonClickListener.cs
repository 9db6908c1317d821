/// <summary>
/// Callback contract that receives the integer id of a clicked button.
/// </summary>
public interface OnButtonClickListener {
	void OnButtonClick(int buttonId);
}
