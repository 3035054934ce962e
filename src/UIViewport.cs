/*
 * Fits this camera's viewport to the screen area between two world transforms, as seen by
 * sourceCamera, every frame and in edit mode too. When topLeft is inactive the camera is disabled,
 * and when either transform is missing nothing changes.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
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
		mCam = GetComponent<Camera>();
		
		if (sourceCamera == null)
		{
			sourceCamera = Camera.main;
		}
	}
	
	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				var p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
				var p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);
				// With a 1000x500 screen, p0 (100, 400) and p1 (300, 100) give x 0.1, y 0.2, width
				// 0.2 and height 0.6, so the size is fullSize times 0.6.
				var rect = new Rect(p0.x / Screen.width, p1.y / Screen.height, (p1.x - p0.x) / Screen.width, (p0.y - p1.y) / Screen.height);
				var size = fullSize * rect.height;

				// Values are assigned only when they differ, so an unchanged layout leaves the
				// camera untouched.
				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != size) mCam.orthographicSize = size;
				mCam.enabled = true;
			}
			else mCam.enabled = false;
		}
	}
}
