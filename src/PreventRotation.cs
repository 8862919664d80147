using UnityEngine;

/// <summary>
/// Keeps a wheel's brake parts from spinning with the wheel: they follow the wheel locator's
/// place and steering but keep the roll they started with.
/// </summary>
public class PreventRotation : MonoBehaviour
{
	public Transform wheelLocator;

	private Quaternion initialLocalRotation;

	private void Start()
	{
		initialLocalRotation = transform.localRotation;
	}

	private void LateUpdate()
	{
		if (wheelLocator == null)
			return;
		// Undo the locator's spin about its axle (local x), keep its steering (local y).
		var spin = wheelLocator.localEulerAngles.x;
		transform.localRotation = Quaternion.Euler(-spin, 0f, 0f) * initialLocalRotation;
	}
}
