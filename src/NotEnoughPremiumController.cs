using System;

/// <summary>
/// Tells the player his gold is short. The shop button opens the currency shop on its gold page;
/// back closes the screen.
/// </summary>
public class NotEnoughPremiumController : ScreenController
{
	/// <summary>
	/// Runs when the player leaves without going to the shop.
	/// </summary>
	public event Action OnCancel;

	/// <summary>
	/// Runs once the currency shop has been opened from here.
	/// </summary>
	public event Action OnPremiumOpen;

	public void OnShopPressed()
	{
		CloseScreen(() =>
		{
			uiManager.Open<PremiumScreen>().SelectPage(typeof(PremiumShopPageGold));
			OnPremiumOpen.Fire();
		});
	}

	public override void OnBackPressed()
	{
		CloseScreen(() => OnCancel.Fire());
	}
}
