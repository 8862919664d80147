using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The test cars a player drives before owning one: the race tutorial's car, shown in the garage
/// until the player has a profile.
/// </summary>
public class OfflineTestCarManager
{
	/// <summary>
	/// A test car as a screen sets it in the inspector: the car model and the tier it drives at.
	/// </summary>
	[Serializable]
	public class TestPlayerCar
	{
		public string assetName = OfflineModeManager.STARTER_CAR;

		public Tier tier = Tier.RACE;
	}

	[Inject]
	private OfflineModeManager offlineModeManager;

	[Inject]
	private CarAssetManager carAssetManager;

	public PlayerCar CreateTutorialCar(TestPlayerCar testCar)
	{
		string assetName = string.IsNullOrEmpty(testCar.assetName) ? OfflineModeManager.STARTER_CAR : testCar.assetName;
		return RaceTutorial.CreatePlayerCar(assetName, offlineModeManager.CreateCustomizations(), testCar.tier, carAssetManager.LoadPhysicsPrefab("tutorial"));
	}
}
