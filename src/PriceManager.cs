using System;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// Checks a price against the player's money before a paid action: with enough money the action
/// runs, otherwise the screen that offers the missing currency opens and the action does not run.
/// </summary>
public class PriceManager
{
	[Inject]
	private Settings settings;

	[Inject]
	private UIManager uiManager;

	public void CheckFunds(Price price, Action onEnough)
	{
		if (price.IsEnoughFunds(settings.Profile) && price.IsEnoughPremiumFunds(settings.Profile))
		{
			onEnough.Fire();
		}
		else if (!price.IsEnoughPremiumFunds(settings.Profile))
		{
			uiManager.Open<NotEnoughPremiumController>();
		}
		else
		{
			uiManager.Open<NotEnoughFundsController>();
		}
	}
}
