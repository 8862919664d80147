using UnityEngine;

/// <summary>
/// A camera shot along the strip: when a car enters the trigger, the race camera follows an
/// animated point (placed relative to the car) for the length of the clip and looks at the car;
/// then it is left where the clip ended. The key (debug) plays the shot at once on the player's car.
/// </summary>
public class RaceCameraAnimationTriggerDebug : MonoBehaviour
{
	[SerializeField]
	private Animation cameraAnimation;

	[SerializeField]
	private string clipName;

	[SerializeField]
	private Transform animatedPoint;

	[SerializeField]
	private KeyCode debugKey = KeyCode.C;

	private Transform car;

	private Transform cameraTransform;

	protected AnimationState AnimState { get; private set; }

	public bool IsPlaying
	{
		get { return AnimState != null; }
	}

	private void OnTriggerEnter(Collider other)
	{
		var carBase = other.GetComponentInParent<CarBase>();
		if (carBase != null && Camera.main != null)
		{
			Play(carBase.transform, Camera.main.transform);
		}
	}

	private void Update()
	{
		if (Input.GetKeyDown(debugKey) && Camera.main != null)
		{
			var carBase = FindObjectOfType<CarBase>();
			if (carBase != null)
			{
				Play(carBase.transform, Camera.main.transform);
			}
		}
	}

	public void Play(Transform car, Transform cameraTransform)
	{
		this.car = car;
		this.cameraTransform = cameraTransform;
		cameraAnimation.Play(clipName);
		AnimState = cameraAnimation[clipName];
	}

	private void LateUpdate()
	{
		if (AnimState == null)
		{
			return;
		}
		if (car == null || cameraTransform == null || !cameraAnimation.IsPlaying(clipName))
		{
			AnimState = null;
			return;
		}
		Vector3 carPos = car.position;
		cameraTransform.position = MergePositions(cameraTransform.position, animatedPoint.localPosition, carPos);
		AdjustRotation(cameraTransform, carPos);
	}

	/// <summary>
	/// Where the camera goes from where it is (p1) and the animated point (p2, relative to the car).
	/// </summary>
	protected virtual Vector3 MergePositions(Vector3 p1, Vector3 p2, Vector3 carPos)
	{
		return p2 + carPos;
	}

	protected virtual void AdjustRotation(Transform camTransform, Vector3 carPos)
	{
		camTransform.LookAt(carPos);
	}
}
