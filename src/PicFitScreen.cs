/*
 * On start, scales this GUITexture's pixel inset by the global screen scale.
 */
using UnityEngine;

public class PicFitScreen : MonoBehaviour {
    /// <summary>
    /// The static flag makes GlobalDefine.init run once across all PicFitScreen instances.
    /// </summary>
    public static bool flag = false;
	// Use this for initialization
	void Start () {
        if (!flag)
            GlobalDefine.init();
        flag = true;
        // X and width use the horizontal factor, while y and height use the vertical one. For
        // example, an x of 10 with a scale of 1.5 becomes 15.
        float insetX = guiTexture.pixelInset.x * GlobalDefine.screenScale.x;
        float insetY = guiTexture.pixelInset.y * GlobalDefine.screenScale.y;
        float insetWidth = guiTexture.pixelInset.width * GlobalDefine.screenScale.x;
        float insetHeight = guiTexture.pixelInset.height * GlobalDefine.screenScale.y;
        guiTexture.pixelInset = new Rect(insetX, insetY, insetWidth, insetHeight);
	}
}
