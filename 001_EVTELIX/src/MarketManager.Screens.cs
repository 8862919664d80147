using System;
using System.Collections.Generic;
using EVTELIX;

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
	public BlueprintFilter MarketFilter { get; } = new BlueprintFilter();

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
}
