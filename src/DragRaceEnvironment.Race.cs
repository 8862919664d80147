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

	/// <summary>
	/// A scene that holds its race already (the map's "Race" and "RaceReaction") keeps it.
	/// </summary>
	private void Start()
	{
		Type raceType = uiManager.RaceType;
		if (raceType != null && typeof(DragRace).IsAssignableFrom(raceType) && FindObjectOfType<DragRace>() == null)
			gameObject.AddComponent(raceType);
	}
}
