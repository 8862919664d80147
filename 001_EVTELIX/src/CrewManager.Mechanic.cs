using System;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// The crew screen's use of the mechanic: a request about the current car, such as claiming the
/// results of finished work.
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
}
