using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The market as the garage and the upgrades screen open it: the blueprints other racers offer,
/// narrowed by the market's blueprint filter, each bought on a press. The upgrades screen reads
/// the last one bought to select it.
/// </summary>
public class VMInventory : NguiScreenController
{
	[Inject]
	private MarketManager marketManager;

	[Inject]
	private PriceManager priceManager;

	[Inject]
	private TickersManager tickersManager;

	[SerializeField]
	private UniversalList list;

	private readonly List<InventoryItemModel> shown = new List<InventoryItemModel>();

	/// <summary>
	/// The inventory item id of the lot bought last on this screen; 0 before any.
	/// </summary>
	public int LastBuyedInventoryItemId { get; private set; }

	private bool openedFromUpgrades;

	/// <summary>
	/// Opened over the upgrades screen, which waits for this one to close: back only closes it.
	/// Otherwise back returns to the garage.
	/// </summary>
	public void SetOpeningFromUpgrades()
	{
		openedFromUpgrades = true;
		// The upgrades screen stays under this one until it closes.
		var upgrades = uiManager.GetScreen<UpgradesScreenController>();
		if (upgrades != null)
		{
			upgrades.Cover();
			OnClosed += upgrades.Uncover;
		}
	}

	protected override void OnStart()
	{
		// A press on a lot buys it.
		list.OnItemClick += item => Buy((InventoryItemModel)item.CustomData);
		var inputLock = uiManager.LockInput();
		marketManager.GetMarketItems(items =>
		{
			inputLock.Unlock();
			Fill(items);
		});
	}

	private void Fill(List<InventoryItemModel> items)
	{
		list.Clear();
		shown.Clear();
		MarketManager.InventoryBlueprintsFilter filter = marketManager.FilterMarketBlueprints;
		foreach (InventoryItemModel item in items)
		{
			if (!item.IsBlueprint() || (filter.HaveCategoryFilters() && !filter.IsFilterByCategory(item.GetBlueprint().Category)))
			{
				continue;
			}
			shown.Add(item);
			list.AddElement(true, item, element => element.ItemBehaviour.GetComponent<ModelInventoryItemApplier>().Apply(item, true, false));
		}
		list.ForceAlign();
	}

	/// <summary>
	/// Buys the lot once the player has the funds: it goes to the storage and leaves the list;
	/// a lot sold meanwhile is told by a ticker.
	/// </summary>
	public void Buy(InventoryItemModel item)
	{
		priceManager.CheckFunds(item.MarketItem.Price, () =>
		{
			var inputLock = uiManager.LockInput();
			marketManager.BuyMarketItem(item, (bought, inventoryItemId) =>
			{
				inputLock.Unlock();
				if (!bought)
				{
					tickersManager.ShowMessage("labelItemBeenSold");
					return;
				}
				LastBuyedInventoryItemId = inventoryItemId;
				shown.Remove(item);
				Fill(new List<InventoryItemModel>(shown));
			});
		});
	}

	public override void OnBackPressed()
	{
		if (openedFromUpgrades)
		{
			CloseScreen();
		}
		else
		{
			CloseScreen(() => uiManager.Open<VMGarageMain>());
		}
	}
}
