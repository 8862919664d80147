using UnityEngine;

/// <summary>
/// Moves the garage camera round the podium to the pose a screen asks for: its distance from the
/// car, its height angle, its field of view and where on the screen the car stands (the
/// viewport's centre the car is framed at). The camera eases there frame by frame, or jumps.
/// </summary>
public class GarageCameraMover : MonoBehaviour
{
	/// <summary>
	/// How fast the camera closes the gap to the desired pose, per second.
	/// </summary>
	public float speed = 4f;

	private float distance = 6f;
	private float polarAngle = 6f;
	private float fov = 50f;
	private Vector2 fovCenter = new Vector2(0.5f, 0.5f);

	public float Distance { get; private set; }

	public float PolarAngle { get; private set; }

	public float Fov { get; private set; }

	public Vector2 FovCenter { get; private set; }

	/// <summary>
	/// The pose the camera eases to from now on.
	/// </summary>
	public void SetDesired(float distance, float polarAngle, float fov, Vector2 fovCenter)
	{
		this.distance = distance;
		this.polarAngle = polarAngle;
		this.fov = fov;
		this.fovCenter = fovCenter;
	}

	/// <summary>
	/// The camera stands at the desired pose at once.
	/// </summary>
	public void InstantDesired()
	{
		Move(1f);
	}

	private void Update()
	{
		Move(Mathf.Clamp01(speed * Time.deltaTime));
	}

	private void Move(float share)
	{
		Distance = Mathf.Lerp(Distance, distance, share);
		PolarAngle = Mathf.Lerp(PolarAngle, polarAngle, share);
		Fov = Mathf.Lerp(Fov, fov, share);
		FovCenter = Vector2.Lerp(FovCenter, fovCenter, share);
		var environment = GetComponentInParent<AbstractGarageEnvironment>();
		Camera camera = environment != null ? environment.mainCamera : null;
		if (camera == null)
			return;
		Transform podium = environment.podiumTransform != null ? environment.podiumTransform : environment.transform;
		// On the podium's far side, raised by the polar angle, looking at the car.
		Vector3 offset = Quaternion.Euler(PolarAngle, 0f, 0f) * new Vector3(0f, 0f, -Distance);
		camera.transform.position = podium.position + offset;
		camera.transform.LookAt(podium.position);
		camera.fieldOfView = Fov;
	}
}
