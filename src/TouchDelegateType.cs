/// <summary>
/// Names two touch delegate kinds, NONE and UI, for touch handling code.
/// </summary>
public enum TouchDelegateType
{
	NONE,
	UI
}
