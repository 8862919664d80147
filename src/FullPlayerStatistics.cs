using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using Profile = EVTELIX.Profile;
using UnityEngine;

/// <summary>
/// The player's own race statistics: besides what FullStatistics measures, the launch graded
/// against the optimal launch rpm, the records the run is compared with, and what the race won
/// (awards from the server; blueprints collected at once or waiting for a storage slot).
/// </summary>
public class FullPlayerStatistics : FullStatistics
{
	private RaceAwards awards;

	private PrizeAwardResult awardResult;

	private readonly List<InventoryItem> collected = new List<InventoryItem>();

	private readonly List<InventoryItem> pending = new List<InventoryItem>();

	public float OldRecord { get; set; }

	public float OldTopSpeed { get; set; }

	public float BestTime { get; set; }

	public int PreviousRaceNum { get; set; }

	public RaceAwards Awards
	{
		get => awards;
		set
		{
			awards = value;
			collected.Clear();
			if (value != null && value.CollectedInventoryItems != null)
				collected.AddRange(value.CollectedInventoryItems);
		}
	}

	public PrizeAwardResult AwardResult
	{
		get => awardResult;
		set
		{
			awardResult = value;
			pending.Clear();
			if (value != null && value.PendingInventoryItems != null)
				pending.AddRange(value.PendingInventoryItems.Where(IsBlueprint));
		}
	}

	/// <summary>Blueprints, improvers and wild cards the race put into storage.</summary>
	public List<InventoryItem> CollectedBlueprintItems => collected.Where(IsBlueprint).ToList();

	/// <summary>Blueprints won that wait for a free storage slot.</summary>
	public List<InventoryItem> PendingBlueprintItems => pending;

	/// <summary>Car boosters won, by kind.</summary>
	public Dictionary<CarBooster, int> CollectedCarBoosters
	{
		get
		{
			var boosters = new Dictionary<CarBooster, int>();
			foreach (var item in collected.Where(i => i.__isset.carBooster))
			{
				boosters.TryGetValue(item.CarBooster, out var count);
				boosters[item.CarBooster] = count + Mathf.Max(1, item.Amount);
			}
			return boosters;
		}
	}

	/// <summary>Every item the race won: collected and waiting for a slot.</summary>
	public List<InventoryItem> GetAllRewards()
	{
		return collected.Concat(pending).ToList();
	}

	public bool WonWildCards => collected.Any(i => i.__isset.wildCard);

	public bool WonSomethingExceptWildCards => collected.Any(i => IsBlueprint(i) && !i.__isset.wildCard) || pending.Count > 0 || CollectedCarBoosters.Count > 0;

	public bool WonSomethingExceptConsumables => CollectedBlueprintItems.Count > 0 || pending.Count > 0 || CollectedCarBoosters.Count > 0;

	public void InitPlayer(CarRace car, PlayerCar playerCar, Profile profile)
	{
		Car = car;
		PlayerCar = playerCar;
		PlayerId = profile.Id;
		PlayerName = profile.Username;
		Rating = profile.GetRating(playerCar);
	}

	/// <summary>
	/// The player's launch: perfect within half the optimal window around the optimal rpm, good
	/// within the whole window, bad outside it.
	/// </summary>
	public void CarStart(float trackPosition, float rpm, float optimalLaunchRpm, float optimalLaunchWidthInRpm)
	{
		CarStart(trackPosition);
		var off = Mathf.Abs(rpm - optimalLaunchRpm);
		var grade = off <= optimalLaunchWidthInRpm / 2f ? Grade.PERFECT : off <= optimalLaunchWidthInRpm ? Grade.GOOD : Grade.BAD;
		var start = NewSwitch(SwitchType.START, grade, 0f, 0f);
		start.Rpm = Mathf.RoundToInt(rpm);
		SwitchDataList.Insert(0, start);
		// The launch is the race's first mark (distance 0) in the result's distance data.
		DistanceData[Distance.DISTANCE_0] = start;
	}

	/// <summary>A pending blueprint got its storage slot.</summary>
	public void CollectBlueprint(InventoryItem item)
	{
		if (pending.Remove(item))
			collected.Add(item);
	}

	/// <summary>The player lets a won blueprint go.</summary>
	public void DiscardBlueprint(InventoryItem item)
	{
		pending.Remove(item);
		collected.Remove(item);
	}

	private static bool IsBlueprint(InventoryItem item)
	{
		return item.__isset.upgradeBlueprint || item.__isset.upgradeBlueprintImprover || item.__isset.wildCard;
	}
}
