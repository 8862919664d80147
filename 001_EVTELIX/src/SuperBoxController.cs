using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

/// <summary>
/// The box that opens on the items a race won; the race goes on once it is closed. Nothing won,
/// no box.
/// </summary>
public class SuperBoxController : NguiScreenController
{
	[SerializeField]
	protected UILabel itemsLabel;

	private Action onDone;

	public static void ShowRaceRewards(List<InventoryItem> rewards, Action onDone)
	{
		if (rewards == null || rewards.Count == 0)
		{
			onDone.Fire();
			return;
		}
		DependencyInjector.Resolve<UIManager>().Open<SuperBoxController>().Init(rewards, onDone);
	}

	public void Init(List<InventoryItem> rewards, Action onDone)
	{
		this.onDone = onDone;
		itemsLabel.text = rewards.Count.ToString();
	}

	public void OnContinuePressed()
	{
		CloseScreen(onDone);
	}
}
