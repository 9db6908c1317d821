using UnityEngine;

public class PicFitScreen : MonoBehaviour {
    public static bool flag = false;
	// Use this for initialization
	void Start () {
        // The static flag runs init once for all instances; later Starts reuse its screenScale.
        if (!flag)
            GlobalDefine.init();
        flag = true;
        // Each axis is scaled on its own, e.g. x 100 at screenScale.x 1.5 becomes 150.
        float allPerlX = (float)guiTexture.pixelInset.x * GlobalDefine.screenScale.x;
        float allPerlY = (float)guiTexture.pixelInset.y * GlobalDefine.screenScale.y;
        float allPerlW = (float)guiTexture.pixelInset.width * GlobalDefine.screenScale.x;
        float allPerlH = (float)guiTexture.pixelInset.height * GlobalDefine.screenScale.y;
        guiTexture.pixelInset = new Rect(allPerlX, allPerlY, allPerlW, allPerlH);
	}
}
