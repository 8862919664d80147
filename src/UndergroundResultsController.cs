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

	private Prize prize;

	protected override void OnStart()
	{
		prizeLabel.text = (prize != null ? prize.Amount : settings.Profile.UCPrize).ToString();
	}

	/// <summary>
	/// Called as the screen opens, before its first frame's OnStart.
	/// </summary>
	public void Init(bool completed, Prize prize)
	{
		resultLabel.text = (completed ? "labelYouWin" : "labelYouLose").Localize();
		this.prize = prize;
		if (prize != null)
			prizeLabel.text = prize.Amount.ToString();
	}

	protected override void OnClose()
	{
		if (onClosedCallback != null)
			onClosedCallback();
	}
}
