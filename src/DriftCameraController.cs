using UnityEngine;

/// <summary>
/// The drift race camera: it follows the car it is given from behind and above, looking at it;
/// with gyro steering it also rolls as far as the device is tilted.
/// </summary>
public class DriftCameraController : MonoBehaviour
{
	/// <summary>
	/// Set while the player steers by tilting the device.
	/// </summary>
	public bool gyroRotation;

	[SerializeField]
	private Vector3 offset = new Vector3(0f, 2.5f, -6f);

	/// <summary>
	/// The car followed.
	/// </summary>
	public Transform Target { get; set; }

	private void LateUpdate()
	{
		if (Target == null)
			return;
		transform.position = Target.position + Target.rotation * offset;
		Quaternion look = Quaternion.LookRotation(Target.position - transform.position);
		if (gyroRotation)
		{
			// The device's roll, from the gravity it feels.
			float roll = Quaternion.FromToRotation(Vector3.up, -Input.gyro.gravity).eulerAngles.z;
			look = look * Quaternion.Euler(0f, 0f, MathfUtils.NormalizeAngle180(roll));
		}
		transform.rotation = look;
	}
}
