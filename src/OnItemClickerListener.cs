/// <summary>
/// Callback contract that receives a scroll view id and the clicked item's id.
/// </summary>
public interface OnItemClickerListener {
	void OnItemClick(int scrollViewId, int itemId);
}
