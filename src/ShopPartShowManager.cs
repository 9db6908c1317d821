/*
 * Shows a texture loaded from Resources by name in a tilted UITexture. It then restarts the scale
 * tween from the starting scale that Awake cached from the tween's from value.
 */
using UnityEngine;

public class ShopPartShowManager : MonoBehaviour
{
	UITexture spritePart;
	TweenScale tweenScale;
	float scale ;
	void Awake()
	{
		spritePart = GetComponent<UITexture>();
		tweenScale = GetComponent<TweenScale>();
		transform.localEulerAngles = new Vector3(0, 0, 38);
		scale = tweenScale.from.x;
	}

	public void ShowPart(string partName)
	{
		Texture2D texture = (Texture2D)Resources.Load(partName, typeof(Texture2D));
		spritePart.mainTexture = texture;
		spritePart.MakePixelPerfect();
		Resources.UnloadUnusedAssets();

		transform.localScale = new Vector3(scale, scale, scale);
		tweenScale.ResetToBeginning();
	}
}
