using UnityEngine;

/// <summary>
/// Attaching this script to your cameras will make it possible to use NGUI as if it was a 2D system, independent of distance.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Screen corners of topLeft and bottomRight, seen through sourceCamera, set this camera's
	/// viewport. Without both, the viewport is left as it is.
	/// </summary>
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	private void Start()
	{
		mCam = camera;
		
		if (sourceCamera == null)
			sourceCamera = Camera.main;
	}

	private void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
			// Upper left corner in screen coordinates
			Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);

			// Lower right corner in screen coordinates
			Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Set the viewport, accounting for the screen's aspect ratio
			Rect rect = new Rect(v0.x / Screen.width, v1.y / Screen.height, (v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

			// The orthographic size is scaled by the viewport's height fraction so world units per
			// pixel match a full-screen view. For example, on a 1000x800 screen with corners
			// (100,600) and (500,200), the rect is (0.1, 0.25, 0.4, 0.5) and the size is
			// fullSize*0.5.
			float size = fullSize * rect.height;

			// Assign only on change to avoid setting the camera every frame.
			if (rect != mCam.rect)
				mCam.rect = rect;

			if (mCam.orthographicSize != size)
				mCam.orthographicSize = size;
		}
	}
}
