using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells the player his credits or kits are short and offers to pay for them with gold: it shows
/// what is missing and the gold price that covers it. Continue closes it and runs onContinue (the
/// caller checks the gold again); back closes it and runs onCancel.
/// </summary>
public class NotEnoughFundsAndConsumablesController : ScreenController
{
	[SerializeField]
	private Text missingText;

	[SerializeField]
	private Text premiumText;

	private Action onContinue;
	private Action onCancel;

	/// <summary>
	/// missing is the part the profile lacks; required the price that pays for it in gold.
	/// </summary>
	public void Init(Price missing, Price required, Action onContinue, Action onCancel = null)
	{
		this.onContinue = onContinue;
		this.onCancel = onCancel;
		missingText.ShowSingleCurrency(missing.Amount, CurrencyType.CASH);
		premiumText.ShowSingleCurrency(required.PremiumAmount, CurrencyType.GOLD);
	}

	public void OnContinuePressed()
	{
		CloseScreen(() => onContinue.Fire());
	}

	public override void OnBackPressed()
	{
		CloseScreen(() => onCancel.Fire());
	}
}
