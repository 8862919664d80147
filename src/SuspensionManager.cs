using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The suspension upgrades the player keeps in storage.
/// </summary>
public class SuspensionManager
{
	[Inject]
	private Settings settings;

	/// <summary>
	/// Suspension upgrades in storage made for the current car's model, the ones the garage marks
	/// as new on the suspension category.
	/// </summary>
	public int UpgradeCountForCurrentCar
	{
		get
		{
			int carId = settings.Profile.PlayerCars.CurrentCar.StockCar.Id;
			int count = 0;
			if (settings.Profile.InventoryItems != null)
			{
				foreach (InventoryItem item in settings.Profile.InventoryItems)
				{
					if (item.__isset.suspensionTuningUpgrade && item.SuspensionTuningUpgrade != null && item.SuspensionTuningUpgrade.CarId == carId)
					{
						count++;
					}
				}
			}
			return count;
		}
	}
}
