using UnityEngine;

/// <summary>
/// Attaching this script to a child of the UI will make it possible for it to have an independent 2D camera
/// rendering at the same time as the UI. The script will keep the camera viewing the specified area.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// The main camera used by the UI. Assumes that it's a 2D camera.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Transform that will be used to calculate the viewport rectangle.
	/// </summary>

	public Transform topLeft;
	public Transform bottomRight;

	// Cached for quick access.
	Camera mCam;
	
	/// <summary>
	/// Size of the viewport camera if the source camera has dynamic alignment.
	/// </summary>
	
	public float fullSize = 1f;

	
	/// <summary>
	/// Find the source camera that's rendering the UI.
	/// </summary>
	void Start()
	{
		// This assignment runs in Start, so it is set before the first LateUpdate.
		mCam = camera;
		
		// Find the master camera
		if (sourceCamera == null) sourceCamera = Camera.main;
	}
	
	/// <summary>
	/// Update the camera properties every frame.
	/// </summary>
	
	void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
			// Needs sourceCamera, or a main camera found at Start.
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Normalized viewport with a bottom-left origin, so x comes from topLeft and y from
			// bottomRight.
			Rect rect = new Rect( tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height );

			// Orthographic size follows the viewport's height fraction. With fullSize 1 and a
			// half-height viewport, the size is 0.5.
			float scale = (fullSize * rect.height);

			// Assigns only on change, to avoid rewriting camera properties every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != scale) mCam.orthographicSize = scale;
		}
	}
}
