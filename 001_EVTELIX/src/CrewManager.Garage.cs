using System;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The garage's form of the engine repair: it names the car and the repair price it showed.
/// </summary>
public partial class CrewManager {

	/// <summary>
	/// Repairs the car's blown engine for its repair cost (the price the garage shows is that cost)
	/// and then calls onRepaired.
	/// </summary>
	public void RepairEngine( EVTELIX.Profile profile, PlayerCar playerCar, Price price, Action onRepaired ) {
		RepairEngine( onRepaired, playerCar.Id );
	}
}
