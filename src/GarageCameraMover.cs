using UnityEngine;

/// <summary>
/// Moves the camera of a garage environment around the podium to the framing a screen asks for
/// (distance, height angle in degrees, field of view in degrees, and where on the screen the car
/// stands), a little each frame, or at once with InstantDesired.
/// </summary>
public class GarageCameraMover : MonoBehaviour
{
	[SerializeField]
	private Camera targetCamera;

	[SerializeField]
	private Transform target;

	[SerializeField]
	private float speed = 4f;

	private float distance = 6f;
	private float polarAngle = 6f;
	private float fov = 50f;
	private Vector2 fovCenter = new Vector2(0.5f, 0.5f);

	private float desiredDistance = 6f;
	private float desiredPolarAngle = 6f;
	private float desiredFov = 50f;
	private Vector2 desiredFovCenter = new Vector2(0.5f, 0.5f);

	// A preset (CameraPlacer) also sets the point orbited (from the target) and the azimuth.
	private Vector3 centerOffset;
	private Vector3 desiredCenterOffset;
	private float azimuth;
	private float? desiredAzimuth;

	public float Distance { get { return distance; } }
	public float PolarAngle { get { return polarAngle; } }
	public float Fov { get { return fov; } }

	public void SetDesired(float distance, float polarAngle, float fov, Vector2 fovCenter)
	{
		desiredDistance = distance;
		desiredPolarAngle = polarAngle;
		desiredFov = fov;
		desiredFovCenter = fovCenter;
		// A screen's framing centres the car again and lets the camera keep its azimuth.
		desiredCenterOffset = Vector3.zero;
		desiredAzimuth = null;
	}

	/// <summary>
	/// A preset framing: the camera orbits position (from the target) at distance, height angle
	/// and azimuth in degrees, keeping its field of view.
	/// </summary>
	public void SetDesired(Vector3 position, float distance, float polarAngle, float azimuth)
	{
		desiredCenterOffset = position;
		desiredDistance = distance;
		desiredPolarAngle = polarAngle;
		if (desiredAzimuth == null)
			this.azimuth = azimuth;
		desiredAzimuth = azimuth;
	}

	/// <summary>
	/// Puts the camera at the desired framing now.
	/// </summary>
	public void InstantDesired()
	{
		distance = desiredDistance;
		polarAngle = desiredPolarAngle;
		fov = desiredFov;
		fovCenter = desiredFovCenter;
		centerOffset = desiredCenterOffset;
		if (desiredAzimuth != null)
			azimuth = desiredAzimuth.Value;
		Apply();
	}

	private void LateUpdate()
	{
		float t = Mathf.Clamp01(speed * Time.deltaTime);
		distance = Mathf.Lerp(distance, desiredDistance, t);
		polarAngle = Mathf.Lerp(polarAngle, desiredPolarAngle, t);
		fov = Mathf.Lerp(fov, desiredFov, t);
		fovCenter = Vector2.Lerp(fovCenter, desiredFovCenter, t);
		centerOffset = Vector3.Lerp(centerOffset, desiredCenterOffset, t);
		if (desiredAzimuth != null)
			azimuth = Mathf.LerpAngle(azimuth, desiredAzimuth.Value, t);
		Apply();
	}

	private void Apply()
	{
		Camera camera = targetCamera != null ? targetCamera : GetComponent<Camera>();
		if (camera == null)
			return;
		Vector3 center = (target != null ? target.position : Vector3.zero) + centerOffset;
		Transform cameraTransform = camera.transform;
		Vector3 direction = Quaternion.Euler(polarAngle, desiredAzimuth != null ? azimuth : cameraTransform.eulerAngles.y, 0f) * Vector3.back;
		cameraTransform.position = center + direction * distance;
		cameraTransform.LookAt(center);
		ViewCarController.SetCameraFieldOfView(camera, fov * Mathf.Deg2Rad, fovCenter);
	}
}
