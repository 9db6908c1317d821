/// <summary>
/// Festival choice, where NONE is 0 and Christmas is 1.
/// </summary>
public enum Festivals
{
	NONE,
	Christmas
}
