using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The race against the test driver (scene "RaceDriver"): the player's run and the driver's run
/// are the statistics the race keeps for its two cars.
/// </summary>
public static class RaceDriver
{
	public const string SceneName = "RaceDriver";

	public static bool IsRaceDriverScene()
	{
		return SceneExtensions.CurrentSceneName == SceneName;
	}

	/// <summary>The player's run.</summary>
	public static FullPlayerStatistics RacerStatistics
	{
		get { return Object.FindObjectOfType<FullPlayerStatistics>(); }
	}

	/// <summary>The test driver's run: the race's other statistics.</summary>
	public static FullStatistics DriverStatistics
	{
		get
		{
			foreach (FullStatistics statistics in Object.FindObjectsOfType<FullStatistics>())
			{
				if (!(statistics is FullPlayerStatistics))
					return statistics;
			}
			return null;
		}
	}

	public static Distance RaceDistance
	{
		get { return RacerStatistics.RaceDistance; }
	}
}
