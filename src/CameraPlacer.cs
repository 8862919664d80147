/*
 * Moves the garage customization camera to preset values, either when the component is enabled or
 * when PlaceCamera is called from outside. Awake must run first, because it injects the
 * environment manager and resolves the customization environment used later.
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraPlacer : MonoBehaviour
{
	[SerializeField]
	private List<CameraPlacerSettings> cameraPoints;

	[Inject]
	private EnvironmentManager environmentManager;

	private CustomizationEnvironment environment;

	[SerializeField]
	private bool placeCameraOnEnable = true;

	private void Awake()
	{
		DependencyInjector.Inject(this);
		environment = environmentManager.GetGarageEnvironment<CustomizationEnvironment>();
	}

	private void OnEnable()
	{
		if (placeCameraOnEnable)
		{
			PlaceCamera();
		}
	}

	public void PlaceCamera()
	{
		// Only the first entry is used; an empty list leaves the camera untouched.
		if (cameraPoints.Count != 0)
		{
			PlaceCameraBySettings(cameraPoints[0]);
		}
	}

	private void PlaceCameraBySettings(CameraPlacerSettings settings)
	{
		// The car view controller is switched off before the camera mover gets its new target.
		environment.viewCarController.enabled = false;
		// Azimuth is stored relative to the car, so the environment's initial car angle is added
		// to it.
		environment.cameraMover.SetDesired(settings.Position, settings.Distance, settings.Polar, settings.Azimuth + environment.initialCarAngle);
	}
}
