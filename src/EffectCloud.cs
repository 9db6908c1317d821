using UnityEngine;

public class EffectCloud : MonoBehaviour {
	
	public float speed = 1;
	
	// Update is called once per frame
	void Update () {
		// x-axis animation
		Vector2 offset = renderer.material.mainTextureOffset;
		// Scrolls the texture horizontally by a fixed amount per frame. Reading renderer.material
		// gives this renderer its own material copy.
		Vector2 nextOffset = new Vector2(offset.x + 0.00008f * speed, offset.y);
		renderer.material.SetTextureOffset("_MainTex", nextOffset);
	}
}
