/// <summary>
/// Arrow skin ids; the only skin named here has id 1.
/// </summary>
public enum ArrowSkinType
{
	ARROW_SKIN_BAOZI = 1
}
