using UnityEngine;

/// <summary>
/// Follows the engine's rpm at a limited rate, so that sound and gauges glide between physics
/// ticks instead of jumping at a gear change. Part of the car's physics template.
/// </summary>
public class CarRpmInterpolator : MonoBehaviour
{
	/// <summary>Largest change in rpm a second.</summary>
	[SerializeField]
	private float rpmPerSecond = 20000f;

	public float Rpm { get; private set; }

	/// <summary>Moves Rpm towards the engine's rpm by at most rpmPerSecond · deltaTime.</summary>
	public float Interpolate(float targetRpm, float deltaTime)
	{
		Rpm = Mathf.MoveTowards(Rpm, targetRpm, rpmPerSecond * deltaTime);
		return Rpm;
	}

	public void Reset(float rpm)
	{
		Rpm = rpm;
	}
}
