using System;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// The garage's form of the engine repair: it names the car and the repair price it showed.
/// </summary>
public partial class CrewManager {

	/// <summary>
	/// Repairs the car's blown engine for the price the garage passes (its repair cost, or the cash
	/// the player has and the gold for the cash missing) and then calls onRepaired.
	/// </summary>
	public virtual void RepairEngine( EVTELIX.Profile profile, PlayerCar playerCar, Price price, Action onRepaired ) {
		var request = new EngineRepairRequest {Price = price, PlayerCarId = playerCar.Id};
		client.Send<EngineRepairRequest, EngineRepairResponse>( Operation.ENGINE_REPAIR, request,
			response => {
				UpdateReadyMarks();
				onRepaired();
			} );
	}
}
