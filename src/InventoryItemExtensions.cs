using EVTELIX.Network.Thrift.Model;

/// <summary>
/// What kind of card an inventory item is (the improver kinds, IsUpgrader and IsRedrawer, are
/// members of the Thrift struct).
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
}
