using System;
using EVTELIX.Network;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// Changes to a car the player owns that the server keeps.
/// </summary>
public class CarPurchaseManager
{
	[Inject]
	private Client client;

	[Inject]
	private ErrorHandler errorHandler;

	/// <summary>
	/// onSuccess runs once the server has taken the new name; a refusal goes to the error handler.
	/// </summary>
	public void ChangePlayerCarName(PlayerCar playerCar, string name, Action onSuccess)
	{
		client.ChangePlayerCarName(playerCar, name, onSuccess, errorHandler.Handle);
	}
}
