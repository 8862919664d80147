using System;
using UnityEngine;

/// <summary>
/// The race scene's environment starts the race that LoadRace asked for.
/// </summary>
public partial class DragRaceEnvironment
{
	[Inject]
	private UIManager uiManager;

	private void Awake()
	{
		DependencyInjector.Inject(this);
	}

	private void Start()
	{
		Type raceType = uiManager.RaceType;
		if (raceType != null && typeof(DragRace).IsAssignableFrom(raceType))
			gameObject.AddComponent(raceType);
	}
}
