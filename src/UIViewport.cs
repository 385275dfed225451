using UnityEngine;

/// <summary>
/// Attaching this script to a camera and linking another camera to it will make this camera show only the specified area.
/// For best results the camera on this object should be an orthographic camera.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null)
			sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			// Unity screen y grows upward, so br.y is the bottom edge. On a 1080-high screen, tl.y
			// 810 and br.y 270 give y 0.25 and height 0.5.
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen position (used for the camera's rect) is [0-1] based
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

			// Size is screen-dimensions agnostic, so it's scaled to the height instead
			float size = fullSize * rect.height;

			// Update the values
			if (rect != mCam.rect) mCam.rect = rect;
			// The orthographic size follows the rect height: fullSize 1 and height 0.5 give 0.5.
			// Each value is written only when it changes.
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
