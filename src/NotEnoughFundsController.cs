/// <summary>
/// Tells the player his credits are short. The shop button opens the currency shop on its credits
/// page; back closes the screen.
/// </summary>
public class NotEnoughFundsController : ScreenController
{
	public void OnShopPressed()
	{
		CloseScreen(() => uiManager.Open<PremiumScreen>().SelectPage(typeof(PremiumShopPageCash)));
	}

	public override void OnBackPressed()
	{
		CloseScreen();
	}
}
