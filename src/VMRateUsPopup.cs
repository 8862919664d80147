/// <summary>
/// Asks the player to rate the game. Rate opens the game's store page and is not asked again;
/// Later asks again a day after this showing.
/// </summary>
public class VMRateUsPopup : NguiScreenController
{
	[Inject]
	private SystemTools systemTools;

	protected override void OnStart()
	{
		Options.LastRateUsShowDT = System.DateTime.Now;
	}

	public void OnRatePressed()
	{
		Options.IsRatePressed = true;
		systemTools.OpenAppInStore();
		CloseScreen();
	}

	public void OnLaterPressed()
	{
		CloseScreen();
	}
}
