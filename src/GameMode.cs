/// <summary>
/// Classic is the single-player level mode by its older name: both names are one value.
/// </summary>
public enum GameMode
{
	Single,
	Classic = Single,
	Reward,
	Gift,
	VsOnline
}
