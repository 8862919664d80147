/// <summary>
/// OK and back both show the car loading view, then register and log in a new player with the flag
/// set to true, and finally close this popup and open the garage main screen.
/// </summary>
public class VMBonusPopup : DeprecatedViewModelAbstract
{
	//
	//	Dependencies
	//
	[Inject] private PlayerManager playerManager;

	//
	//	Constructors
	//
	public VMBonusPopup()
	{
	}

	public override void OnBackPressed()
	{
		OnOkPressed();
	}

	public void OnOkPressed()
	{
		uiManager.OpenLoadingCars(OnLoadingViewShown);
	}

	private void OnLoadingViewShown()
	{
		playerManager.RegisterPlayerAndLogin(OnNewPlayerRegistered, true);
	}

	private void OnNewPlayerRegistered()
	{
		CloseScreen(() => uiManager.Open<VMGarageMain>());
	}
}
