using UnityEngine;

/// <summary>
/// Lies in a drag race scene: the race camera, the start points of the two lanes, the player's
/// controls and the cars that the race drives. Banners wait while its race runs (TickersManager).
/// </summary>
public partial class DragRaceEnvironment : MonoBehaviour
{
	public Camera mainCamera;

	public Transform startPoint;

	public Transform startPointOpponent;

	/// <summary>
	/// The player's pedals and shifts; it tells when the player's race has ended.
	/// </summary>
	public DragPlayerController PlayerController;

	/// <summary>
	/// The player's car in this race, set by the race that starts here.
	/// </summary>
	public CarRace PlayerCar { get; set; }

	/// <summary>
	/// The opponent's car, in a race against one.
	/// </summary>
	public CarRace OpponentCar { get; set; }

	/// <summary>
	/// The race camera's fade.
	/// </summary>
	public ScreenFade ScreenFade
	{
		get
		{
			ScreenFade fade = mainCamera.GetComponent<ScreenFade>();
			return fade != null ? fade : mainCamera.gameObject.AddComponent<ScreenFade>();
		}
	}

	/// <summary>
	/// The scene's light probes light the cars placed in it, sampled at each car's centre.
	/// </summary>
	public void ApplyLightprobes()
	{
		foreach (CarRace car in new[] { PlayerCar, OpponentCar })
		{
			if (car == null)
				continue;
			foreach (Renderer renderer in car.GetComponentsInChildren<Renderer>())
				renderer.probeAnchor = car.transform;
		}
	}

	/// <summary>
	/// The race camera follows the player's car.
	/// </summary>
	public void InitCameraControllerAnchors()
	{
		if (PlayerCar != null)
			mainCamera.transform.SetParent(PlayerCar.transform, true);
	}
}
