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

	/// <summary>
	/// A box on won wild cards of one kind: the title, how many of what, a text; onDone once it
	/// is closed.
	/// </summary>
	public static void ShowPopup(UIManager uiManager, string title, WildCardType type, int count, string text, Action onDone)
	{
		SuperBoxController box = uiManager.Open<SuperBoxController>();
		box.onDone = onDone;
		box.itemsLabel.text = title + "\n" + count + " x " + ("WildCard_" + type).Localize() + "\n" + text;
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
