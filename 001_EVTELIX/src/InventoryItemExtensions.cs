using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What kind of card an inventory item is.
/// </summary>
public static class InventoryItemExtensions
{
	public static bool IsBlueprint(this InventoryItem item)
	{
		return item.__isset.upgradeBlueprint && item.UpgradeBlueprint != null;
	}

	public static bool IsWildCard(this InventoryItem item)
	{
		return item.__isset.wildCard && item.WildCard != null;
	}

	/// <summary>
	/// An improver that redraws (modifies) a blueprint: MODIFY_1 to MODIFY_4.
	/// </summary>
	public static bool IsRedrawer(this InventoryItem item)
	{
		return IsImprover(item) && !IsUpgrader(item);
	}

	/// <summary>
	/// An improver that lifts a blueprint to the next colour: UPGRADE_1 or UPGRADE_2.
	/// </summary>
	public static bool IsUpgrader(this InventoryItem item)
	{
		return IsImprover(item) && (item.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_1 || item.UpgradeBlueprintImprover.Type == UpgradeBlueprintImproverType.UPGRADE_2);
	}

	private static bool IsImprover(InventoryItem item)
	{
		return item.__isset.upgradeBlueprintImprover && item.UpgradeBlueprintImprover != null;
	}
}
