using System;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// The parts of the market that the inventory screen's tabs and the market screen use: their
/// blueprint filters and the lots' refresh time.
/// </summary>
public abstract partial class MarketManager
{
	/// <summary>
	/// The filters of the inventory screen's tabs, one for each section.
	/// </summary>
	private readonly Dictionary<InventoryTabType, Dictionary<InventorySectionType, BlueprintFilter>> tabFilters = new Dictionary<InventoryTabType, Dictionary<InventorySectionType, BlueprintFilter>>();

	/// <summary>
	/// The market screen's filter of the lots.
	/// </summary>
	public BlueprintFilter MarketFilter
	{
		get { return GetFilterForTab(InventoryTabType.Market)[InventorySectionType.Blueprints]; }
	}

	/// <summary>
	/// The storage screen's filter of the blueprints, the storage tab's own.
	/// </summary>
	public BlueprintFilter StorageFilter
	{
		get { return GetFilterForTab(InventoryTabType.Storage)[InventorySectionType.Blueprints]; }
	}

	/// <summary>
	/// Registers the section filters of an inventory tab (once; a second call keeps them).
	/// </summary>
	public void AddFilterToTab(InventoryTabType tabType)
	{
		if (tabFilters.ContainsKey(tabType))
		{
			return;
		}
		var filters = new Dictionary<InventorySectionType, BlueprintFilter>();
		foreach (InventorySectionType section in Enum.GetValues(typeof(InventorySectionType)))
		{
			filters[section] = new BlueprintFilter();
		}
		tabFilters[tabType] = filters;
	}

	/// <summary>
	/// The section filters of an inventory tab, registered on first use.
	/// </summary>
	public Dictionary<InventorySectionType, BlueprintFilter> GetFilterForTab(InventoryTabType tabType)
	{
		AddFilterToTab(tabType);
		return tabFilters[tabType];
	}

	/// <summary>
	/// Whether the car's lots are missing or older than the market's refresh time.
	/// </summary>
	public bool IsMarketItemsCacheExpired(long carId)
	{
		DateTime time;
		if (!marketItemsCacheTime.TryGetValue(carId, out time))
		{
			return true;
		}
		return DateUtils.ToUnixTimestamp(time) + settings.Config.MarketConfig.RefreshCooldownInSeconds < DateUtils.ToUnixTimestamp(DateTime.Now);
	}
	/// <summary>
	/// Buys another racer's lot, as the inventory screen's market tab asks it: the callbacks get
	/// the lot back, and a failure with it.
	/// </summary>
	public void MarketPurchase(MarketItem marketItem, Price slotPrice, Action<MarketItem> onSuccess, Action<Exception, MarketItem> onFailure)
	{
		MarketPurchase(marketItem, slotPrice, () => onSuccess(marketItem), e => onFailure(e, marketItem));
	}

	/// <summary>
	/// The storage's cards: the stored items, then the player's lots on sale (locked), each on its
	/// car.
	/// </summary>
	public List<NDataMarketItem> GetStorageItems(Action<NDataMarketItem> clickCallback)
	{
		return GetStorageItems(settings, clickCallback);
	}

	/// <summary>
	/// The storage's cards of the given settings' profile.
	/// </summary>
	public List<NDataMarketItem> GetStorageItems(Settings settings, Action<NDataMarketItem> clickCallback = null)
	{
		var items = new List<NDataMarketItem>();
		// Items stored since the profile's last update (offline purchases and rewards come
		// without one) are recorded as new, as an update from the server records them.
		settings.Profile.NewStorageItems.Update(settings.Profile.Thrift);
		foreach (InventoryItem item in settings.Profile.InventoryItems ?? new List<InventoryItem>())
		{
			// New is what the profile's new storage items hold, until the card is looked at.
			items.Add(new NDataMarketItem(item, ItemCar(settings, item), clickCallback, null) { IsNewItem = settings.Profile.NewStorageItems.IsNew(item) });
		}
		foreach (MarketItem lot in settings.Profile.MarketItemsOnSale ?? new List<MarketItem>())
		{
			// A lot on sale is market-locked: it can only be recalled.
			items.Add(new NDataMarketItem(lot.InventoryItem, ItemCar(settings, lot.InventoryItem), clickCallback, null) { IsLocked = true });
		}
		return items;
	}

	/// <summary>
	/// The bank's cards: the items waiting for a free storage slot.
	/// </summary>
	public List<NDataMarketItem> GetInventoryPendingItems(Action<NDataMarketItem> clickCallback)
	{
		var items = new List<NDataMarketItem>();
		foreach (InventoryItem item in settings.Profile.PendingInventoryItems ?? new List<InventoryItem>())
		{
			items.Add(new NDataMarketItem(item, ItemCar(item), clickCallback, null));
		}
		return items;
	}

	/// <summary>
	/// The car an item is made for; an item for no car belongs to the current car.
	/// </summary>
	private Car ItemCar(InventoryItem item)
	{
		return ItemCar(settings, item);
	}

	private static Car ItemCar(Settings settings, InventoryItem item)
	{
		int carId = item.UpgradeBlueprint != null ? item.UpgradeBlueprint.CarId
			: item.UpgradeBlueprintImprover != null ? item.UpgradeBlueprintImprover.CarId
			: item.SuspensionTuningUpgrade != null ? item.SuspensionTuningUpgrade.CarId : 0;
		return settings.Cars[carId] ?? settings.Profile.PlayerCars.CurrentCar.StockCar;
	}
}
