/// <summary>
/// Receives a player's level, experience progress, name and icon changes.
/// </summary>
public interface ChangeListener
{
	void addExp(int level, long expCurrent, long expToNext, float levelProgress);
	void setUserName(string name);
	void setIconIndex(int iconIndex);
}
