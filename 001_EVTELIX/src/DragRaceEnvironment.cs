using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Lies in a drag race scene: the race camera, the player's controls and the player's car that
/// the race drives. Banners wait while its race runs (TickersManager).
/// </summary>
public class DragRaceEnvironment : MonoBehaviour
{
	public Camera mainCamera;

	/// <summary>
	/// The player's pedals and shifts; it tells when the player's race has ended.
	/// </summary>
	public DragPlayerController PlayerController;

	/// <summary>
	/// The player's car in this race, set by the race that starts here.
	/// </summary>
	public PlayerCar PlayerCar { get; set; }
}
