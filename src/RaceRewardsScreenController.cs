using System;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// What a drag race won: the money with its bonuses and the items collected. Continue closes it
/// and goes on.
/// </summary>
public class RaceRewardsScreenController : NguiScreenController
{
	[SerializeField]
	protected UILabel fundsLabel;

	[SerializeField]
	protected UILabel itemsLabel;

	private Action onContinue;

	public void Init(RaceAwards awards, Action onContinue)
	{
		this.onContinue = onContinue;
		fundsLabel.text = awards.TotalFunds.ToString();
		itemsLabel.text = (awards.CollectedInventoryItems != null ? awards.CollectedInventoryItems.Count : 0).ToString();
	}

	public void OnContinuePressed()
	{
		CloseScreen(onContinue);
	}
}
