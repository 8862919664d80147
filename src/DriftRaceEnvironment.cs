using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Lies in a drift race scene: its track, the camera, the HUD (the score and the control schemes
/// the player picks among on the controls screen). It starts the race that LoadRace asked for.
/// </summary>
public class DriftRaceEnvironment : MonoBehaviour
{
	public const string CONTROLS_SLIDER = "slider";

	public const string CONTROLS_GYRO = "gyro";

	[Inject]
	private UIManager uiManager;

	/// <summary>
	/// The track this scene is.
	/// </summary>
	public RaceTrack raceTrack;

	public DriftCameraController cameraController;

	public DriftHudScore hudScore;

	public DriftHudButtonSteering buttonSteering;

	public DriftHudSliderSteering sliderSteering;

	public DriftHudGyroSteering gyroSteering;

	/// <summary>
	/// The scheme the player picked (Options.DriftControls), the steering buttons unless the slider
	/// or the tilt; only the picked one is shown.
	/// </summary>
	public DriftHudControls Controls
	{
		get
		{
			DriftHudControls picked = Options.DriftControls == CONTROLS_SLIDER ? sliderSteering
				: Options.DriftControls == CONTROLS_GYRO ? (DriftHudControls)gyroSteering : buttonSteering;
			foreach (DriftHudControls scheme in new DriftHudControls[] { buttonSteering, sliderSteering, gyroSteering })
			{
				if (scheme != null)
					scheme.gameObject.SetActive(scheme == picked);
			}
			return picked;
		}
	}

	private void Awake()
	{
		DependencyInjector.Inject(this);
	}

	/// <summary>
	/// A scene that holds its race already keeps it.
	/// </summary>
	private void Start()
	{
		Type raceType = uiManager.RaceType;
		if (raceType != null && typeof(DriftRace).IsAssignableFrom(raceType) && FindObjectOfType<DriftRace>() == null)
			gameObject.AddComponent(raceType);
	}
}
