using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// A wait that may be paid off: its messages, the time left until the timestamp and the price.
/// Paying (positive) or not (negative) closes the popup and then calls back.
/// </summary>
public class ConfirmTimePayPopupController : NguiScreenController
{
	[SerializeField]
	private UILabel message1Label;

	[SerializeField]
	private UILabel message2Label;

	[SerializeField]
	private UILabel buttonLabel;

	[SerializeField]
	private UILabel priceLabel;

	[SerializeField]
	private TimeLeftTimestampApplier timeLeftApplier;

	private Action onNegative;

	private Action onPositive;

	public void Init(int timestamp, string message1LocKey, string message2LocKey, string buttonLocKey, Price price, Action onNegative, Action onPositive)
	{
		this.onNegative = onNegative;
		this.onPositive = onPositive;
		message1Label.text = message1LocKey.Localize();
		message2Label.text = message2LocKey.Localize();
		buttonLabel.text = buttonLocKey.Localize();
		priceLabel.text = (price.PremiumAmount > 0 ? price.PremiumAmount : price.Amount).ToString();
		timeLeftApplier.Apply(settings, () => timestamp);
	}

	public void OnPositivePressed()
	{
		CloseScreen(onPositive);
	}

	public void OnNegativePressed()
	{
		CloseScreen(onNegative);
	}

	public override void OnBackPressed()
	{
		OnNegativePressed();
	}
}
