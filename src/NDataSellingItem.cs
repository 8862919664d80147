using EVTELIX.Network.Thrift.Model;
using EZData;

/// <summary>
/// The item the player is about to put up for sale: an inventory item by its id, or an upgrade
/// installed on or bought for the current car. One shared instance lives in the root context; a
/// list fills it in before the sell view opens, and the sell view reads it.
/// </summary>
public class NDataSellingItem : Context
{
	public NDataSellingItem()
	{
	}

	public NDataSellingItem(InventoryItem inventoryItem)
	{
		InventoryItem = inventoryItem;
		Id = inventoryItem.Id;
	}

	public static NDataSellingItem GetOrAdd()
	{
		return N2ORootContext.GetOrCreateContext<NDataSellingItem>();
	}

	/// <summary>
	/// The inventory item's id, or the upgrade's id for an upgrade.
	/// </summary>
	public int Id { get; private set; }

	public InventoryItem InventoryItem { get; private set; }

	public bool IsUpgrade { get; private set; }

	public PlayerCarUpgrade CarUpgrade { get; private set; }

	public UpgradeCategory Category { get; private set; }

	public UpgradeUnit Unit { get; private set; }

	/// <summary>
	/// Sells the inventory item with this id; whatever was set before is forgotten.
	/// </summary>
	public void Init(int inventoryItemId)
	{
		Id = inventoryItemId;
		InventoryItem = null;
		IsUpgrade = false;
		CarUpgrade = null;
	}

	/// <summary>
	/// Sells an upgrade of the current car's category and unit.
	/// </summary>
	public void InitUpgrade(int upgradeId, PlayerCarUpgrade carUpgrade, UpgradeCategory category, UpgradeUnit unit)
	{
		Id = upgradeId;
		InventoryItem = null;
		IsUpgrade = true;
		CarUpgrade = carUpgrade;
		Category = category;
		Unit = unit;
	}
}
