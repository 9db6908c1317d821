/// <summary>
/// Seven play states, declared in order from Prepare to CameraMoveBack.
/// </summary>
public enum GameState
{
	Prepare,
	Idle,
	StartTouching,
	Touching,
	Flying,
	Dead,
	CameraMoveBack
}
