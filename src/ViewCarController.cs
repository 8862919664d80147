using UnityEngine;

/// <summary>
/// Turns the podium of a garage environment, with the car on it, while enabled; SetInitial puts
/// it back at the angle the car is first shown at.
/// </summary>
public class ViewCarController : MonoBehaviour
{
	[SerializeField]
	private Transform podium;

	[SerializeField]
	private float initialAngle;

	/// <summary>
	/// Gives the camera a vertical field of view of fov radians whose centre, where the car stands,
	/// lies at fovCenter of the screen (0.5, 0.5 being its middle).
	/// </summary>
	public static void SetCameraFieldOfView(Camera camera, float fov, Vector2 fovCenter)
	{
		if (camera == null)
			return;
		camera.fieldOfView = fov * Mathf.Rad2Deg;
		float f = 1f / Mathf.Tan(fov / 2f);
		float near = camera.nearClipPlane;
		float far = camera.farClipPlane;
		Matrix4x4 projection = Matrix4x4.identity;
		projection[0, 0] = f / camera.aspect;
		projection[1, 1] = f;
		// The axis point (x = y = 0) lands at fovCenter: x_ndc = -m02 = 2 * fovCenter.x - 1.
		projection[0, 2] = 1f - 2f * fovCenter.x;
		projection[1, 2] = 1f - 2f * fovCenter.y;
		projection[2, 2] = -(far + near) / (far - near);
		projection[2, 3] = -2f * far * near / (far - near);
		projection[3, 2] = -1f;
		projection[3, 3] = 0f;
		camera.projectionMatrix = projection;
	}

	public void SetInitial()
	{
		if (podium != null)
			podium.localRotation = Quaternion.Euler(0f, initialAngle, 0f);
	}
}
