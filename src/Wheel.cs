using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// One wheel of a car body, found under the model's wheel object by its name suffix ("fl", "fr",
/// "rl", "rr"): the locator the physics turns, its brake parts that must not turn with it, and the
/// radius the car's tyres give it.
/// </summary>
public class Wheel
{
	public Wheel(Transform wheels, string suffix)
	{
		Suffix = suffix;
		var locator = wheels.GetComponentsInChildren<Transform>(true)
			.FirstOrDefault(t => t != wheels && t.name.ToLower().EndsWith("_" + suffix));
		if (locator == null)
		{
			locator = new GameObject("wheel_" + suffix).transform;
			locator.SetParent(wheels, false);
		}
		Locator = locator;
		// Brake discs and calipers hang under the locator but keep still while the wheel spins.
		NoRotationObjects = locator.GetComponentsInChildren<Transform>(true)
			.Where(t => t != locator && (t.name.ToLower().Contains("brake") || t.name.ToLower().Contains("caliper")))
			.Select(t => t.gameObject)
			.ToArray();
	}

	public string Suffix { get; private set; }

	public Transform Locator { get; private set; }

	public IEnumerable<GameObject> NoRotationObjects { get; private set; }

	/// <summary>Metres; set from the tyre size by CarGeometry.InitWheelsGeometry.</summary>
	public float Radius { get; set; }

	/// <summary>
	/// Radius of a tyre given as width in mm, profile in percent of the width and rim diameter in
	/// inches: 245/40 R18 gives 0.229 + 0.098 = 0.327 m.
	/// </summary>
	public static float TyreRadius(float width, float profile, float rimDiameter)
	{
		return (rimDiameter * 25.4f / 2f + width * profile / 100f) / 1000f;
	}
}
