/// <summary>
/// Two kinds of input delegate: the UI one is 0 and the game one is 1.
/// </summary>
public enum InputDelegateType
{
	UI_DELEGATE,
	GAME_DELEGATE
}
