using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What the mechanic can work with out of the player's storage: the wild cards of each kind and
/// the improvers of each type, by the car they are made for.
/// </summary>
public class MechanicInventory
{
	/// <summary>
	/// Wild cards of each kind (zero for a kind the player has none of).
	/// </summary>
	public readonly Dictionary<WildCardType, int> WildCardsCount = new Dictionary<WildCardType, int>();

	/// <summary>
	/// One wild card of each kind the player has, the one a creation uses.
	/// </summary>
	public readonly Dictionary<WildCardType, InventoryItem> OneWildCard = new Dictionary<WildCardType, InventoryItem>();

	/// <summary>
	/// Improvers of each type, whatever their car.
	/// </summary>
	public readonly Dictionary<UpgradeBlueprintImproverType, int> TotalImproversCount = new Dictionary<UpgradeBlueprintImproverType, int>();

	/// <summary>
	/// One improver for each type and stock car id, the one a modification or upgrade uses.
	/// </summary>
	public readonly Dictionary<KeyValuePair<UpgradeBlueprintImproverType, int>, InventoryItem> OneImproverForCar = new Dictionary<KeyValuePair<UpgradeBlueprintImproverType, int>, InventoryItem>();

	public MechanicInventory(IEnumerable<InventoryItem> items)
	{
		foreach (WildCardType type in Enum.GetValues(typeof(WildCardType)))
		{
			WildCardsCount[type] = 0;
		}
		foreach (InventoryItem item in items)
		{
			if (item.__isset.wildCard && item.WildCard != null)
			{
				WildCardsCount[item.WildCard.Type]++;
				if (!OneWildCard.ContainsKey(item.WildCard.Type))
				{
					OneWildCard[item.WildCard.Type] = item;
				}
			}
			else if (item.__isset.upgradeBlueprintImprover && item.UpgradeBlueprintImprover != null)
			{
				UpgradeBlueprintImprover improver = item.UpgradeBlueprintImprover;
				int count;
				TotalImproversCount.TryGetValue(improver.Type, out count);
				TotalImproversCount[improver.Type] = count + 1;
				var key = new KeyValuePair<UpgradeBlueprintImproverType, int>(improver.Type, improver.CarId);
				if (!OneImproverForCar.ContainsKey(key))
				{
					OneImproverForCar[key] = item;
				}
			}
		}
	}

	public bool HasWildCards()
	{
		return OneWildCard.Count > 0;
	}
}
