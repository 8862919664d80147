/// <summary>
/// The customization scene's podium, where the player's current car is painted and fitted.
/// </summary>
public class CustomizationEnvironment : AbstractGarageEnvironment
{
	[Inject]
	private EVTELIX.Settings settings;

	private void Start()
	{
		if (settings.Profile != null && settings.Profile.PlayerCars.CurrentCar != null)
			ShowPlayerCar(settings.Profile.PlayerCars.CurrentCar, null);
	}
}
