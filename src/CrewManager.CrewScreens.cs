using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The crew screens' forms of the crew requests: the mechanic's request about the current car
/// (such as claiming finished work) and the manager's race packs.
/// </summary>
public partial class CrewManager {

	/// <summary>
	/// Sends the mechanic request of the given type for the current car (ids of -1 name no
	/// blueprint or improver) and calls onSuccess with the answer once the profile is updated.
	/// </summary>
	public void UseCrewMechanic( CrewMechanicRequestType type, int blueprintId, int blueprintImproverId, Price price, Action<CrewMechanicResponse> onSuccess ) {
		var car = settings.Profile.PlayerCars.CurrentCar;
		client.CrewMechanicUse( type, blueprintId, blueprintImproverId, car.Id, car.Version, price, onSuccess, null );
	}

	/// <summary>
	/// The manager screen's form of UseCrewManager: buys the pack of manager races for the price.
	/// </summary>
	public void UseCrewAgent( EVTELIX.Profile profile, Price price, int? itemPriceId, Action onSuccess ) {
		UseCrewManager( price, itemPriceId, onSuccess );
	}
}
