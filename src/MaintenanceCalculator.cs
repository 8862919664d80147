using System.Collections.Generic;

/// <summary>
/// What the last race cost the car, as the result screen (VMResultScreen) lists it: each cost
/// under its localized label, the total under the label of "maintenance8".
/// </summary>
public class MaintenanceCalculator
{
	public const string TOTAL_KEY = "maintenance8";

	/// <summary>
	/// Null until a race has ended.
	/// </summary>
	public Dictionary<string, int> Maintenances { get; private set; }

	/// <summary>
	/// The race's upkeep ("maintenance1") and the repair of a crash ("maintenance2"), as the race
	/// start answered them.
	/// </summary>
	public void FillMaintenanceCosts(int crashCost, int maintenanceCost)
	{
		Maintenances = new Dictionary<string, int>
		{
			{ "maintenance1".Localize(), maintenanceCost },
			{ "maintenance2".Localize(), crashCost },
			{ TOTAL_KEY.Localize(), maintenanceCost + crashCost },
		};
	}
}
