using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Changes to a player car sent to the server: its installed upgrades, and its gearbox's active
/// tuning and saved presets. The server's answer updates the car.
/// </summary>
public class CarUpgradesManager
{
	[Inject]
	private Client client;

	[Inject]
	private ErrorHandler errorHandler;

	public void SaveActiveTuning(PlayerCar playerCar, GearboxTuning activeTuning, Action onSuccess, Action<Exception> onFailure)
	{
		client.SaveActiveTuning(playerCar, activeTuning, onSuccess, onFailure);
	}

	public void SaveTuningPresets(PlayerCar playerCar, Dictionary<GearboxTuningPreset, GearboxTuning> tuningPresets, Action onSuccess, Action<Exception> onFailure)
	{
		client.SaveTuningPresets(playerCar, tuningPresets, onSuccess, onFailure);
	}

	/// <summary>
	/// Installs what the upgrade list's item stands for on the unit: its blueprint (an inventory
	/// item), an upgrade the car has bought (PlayerCarUpgradeId; 0 takes the unit's upgrade off),
	/// or else the stock part of DefaultUpgradeSchema, paying price. A null unit takes every
	/// upgrade of the category off, one unit after the other. A failure goes to the error handler
	/// after onFailure.
	/// </summary>
	public void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit? unit, Price price, UpgradeItemDataModel model, Action onSuccess, Action onFailure)
	{
		Action<Exception> onError = exception =>
		{
			onFailure.Fire();
			errorHandler.Handle(exception, null);
		};
		if (!unit.HasValue)
		{
			var units = new Queue<UpgradeUnit>(playerCar.ActiveUpgrades != null && playerCar.ActiveUpgrades.ContainsKey(category)
				? playerCar.ActiveUpgrades[category].Keys.ToList() : new List<UpgradeUnit>());
			RemoveNext(playerCar, category, units, price, onSuccess, onError);
			return;
		}
		if (model.InventoryItem != null)
		{
			client.Upgrade(playerCar, category, unit.Value, null, model.InventoryItem.Id, price, (UpgradeResponse r) => onSuccess.Fire(), onError);
		}
		else if (model.PlayerCarUpgradeId >= 0)
		{
			client.Upgrade(playerCar, category, unit.Value, model.PlayerCarUpgradeId, null, price, (UpgradeResponse r) => onSuccess.Fire(), onError);
		}
		else
		{
			client.Upgrade(playerCar, category, unit.Value, model.DefaultUpgradeSchema, price, (UpgradeResponse r) => onSuccess.Fire(), onError);
		}
	}

	private void RemoveNext(PlayerCar playerCar, UpgradeCategory category, Queue<UpgradeUnit> units, Price price, Action onSuccess, Action<Exception> onFailure)
	{
		if (units.Count == 0)
		{
			onSuccess.Fire();
			return;
		}
		client.Upgrade(playerCar, category, units.Dequeue(), 0, null, price, (UpgradeResponse r) => RemoveNext(playerCar, category, units, price, onSuccess, onFailure), onFailure);
	}
}
