using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The end of an underground challenge: won or lost, and the prize the challenge holds for the
/// player (the profile's, unless Init names the race's prize). onClosedCallback runs once it
/// has closed.
/// </summary>
public class UndergroundResultsController : NguiScreenController
{
	[SerializeField]
	protected UILabel resultLabel;

	[SerializeField]
	protected UILabel prizeLabel;

	public event Action onClosedCallback;

	protected override void OnStart()
	{
		prizeLabel.text = settings.Profile.UCPrize.ToString();
	}

	public void Init(bool completed, Prize prize)
	{
		resultLabel.text = (completed ? "labelYouWin" : "labelYouLose").Localize();
		if (prize != null)
			prizeLabel.text = prize.Amount.ToString();
	}

	protected override void OnClose()
	{
		if (onClosedCallback != null)
			onClosedCallback();
	}
}
