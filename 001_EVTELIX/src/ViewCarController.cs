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

	public void SetInitial()
	{
		if (podium != null)
			podium.localRotation = Quaternion.Euler(0f, initialAngle, 0f);
	}
}
