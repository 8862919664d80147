using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// Asks whether to wake a resting crew member for gold (its awake price from the price list). The
/// activation button pays: with too little gold the currency prompt opens instead; cancel and back
/// close it and run the decline callback. It counts down the member's rest meanwhile.
/// </summary>
public class VMCrewCooldown : NguiScreenController
{
	[SerializeField]
	private UILabel messageLabel;

	[SerializeField]
	private UILabel buttonLabel;

	[SerializeField]
	private UILabel priceLabel;

	[SerializeField]
	private UILabel timeLabel;

	private CrewMember member;
	private Price price;
	private Action<Price> onActivate;
	private Action onDecline;

	public void Init(CrewSpeciality speciality, Action<Price> onActivate, Action onDecline, string buttonLocKey)
	{
		member = settings.Profile.GetCrewMember(speciality);
		price = settings.GetPrice(network_crewConstants.CREW_AWAKE_PRICELIST[speciality]);
		this.onActivate = onActivate;
		this.onDecline = onDecline;
		messageLabel.text = "labelActivateCrewMember".Localize();
		buttonLabel.text = buttonLocKey.Localize();
		priceLabel.text = price.PremiumAmount.ToString();
		UpdateTimeLeft();
	}

	protected override void Update()
	{
		base.Update();
		if (member != null)
			UpdateTimeLeft();
	}

	public void OnActivationPressed()
	{
		if (!price.IsEnoughPremiumFunds(settings.Profile))
		{
			uiManager.Open<NotEnoughPremiumController>();
			return;
		}
		CloseScreen(() => onActivate(price));
	}

	public void OnCancelPressed()
	{
		CloseScreen(() => onDecline.Fire());
	}

	public override void OnBackPressed()
	{
		OnCancelPressed();
	}

	private void UpdateTimeLeft()
	{
		timeLabel.text = DateUtils.FormatTime(Math.Max(0, member.SleepTimeInSeconds(settings.CurrentServerTime)));
	}
}
