/// <summary>
/// Values of Platform.UnityAdsType: SHOP gives a free arrow when the video ends.
/// </summary>
public static class PlatformUnityAdsType
{
	public const int SHOP = 1;
}
