/// <summary>
/// Gives the constant Wheel.STATE_DONE a second name, HitFinished, for readers of wheel state.
/// </summary>
public static class WheelState
{
	public const int HitFinished = Wheel.STATE_DONE;
}
