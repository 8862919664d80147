using System;
using System.Collections.Generic;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Changes to a player car's gearbox sent to the server: the active tuning and the saved presets.
/// The server's answer updates the car.
/// </summary>
public class CarUpgradesManager
{
	[Inject]
	private Client client;

	public void SaveActiveTuning(PlayerCar playerCar, GearboxTuning activeTuning, Action onSuccess, Action<Exception> onFailure)
	{
		client.SaveActiveTuning(playerCar, activeTuning, onSuccess, onFailure);
	}

	public void SaveTuningPresets(PlayerCar playerCar, Dictionary<GearboxTuningPreset, GearboxTuning> tuningPresets, Action onSuccess, Action<Exception> onFailure)
	{
		client.SaveTuningPresets(playerCar, tuningPresets, onSuccess, onFailure);
	}
}
