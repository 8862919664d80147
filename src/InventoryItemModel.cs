using EVTELIX.Network.Thrift.Model;

/// <summary>
/// One card of the market or the storage as the upgrade lists show it: the inventory item, the
/// market lot it came from (if any), and the locks that keep it from being sold, improved or
/// redrawn.
/// </summary>
public class InventoryItemModel
{
	/// <summary>
	/// A lot of the market, or an item of the player's own that is on sale (lockMarket).
	/// </summary>
	public InventoryItemModel(MarketItem marketItem, bool lockMarket, bool lockImprove, bool lockRedraw)
		: this(marketItem.InventoryItem, lockMarket, lockImprove, lockRedraw, false)
	{
		MarketItem = marketItem;
	}

	/// <summary>
	/// An item of the player's storage; pending items wait in the bank for a free slot.
	/// </summary>
	public InventoryItemModel(InventoryItem inventoryItem, bool lockMarket, bool lockImprove, bool lockRedraw, bool pending)
	{
		InventoryItem = inventoryItem;
		LockMarket = lockMarket;
		LockImprove = lockImprove;
		LockRedraw = lockRedraw;
		IsPending = pending;
	}

	public InventoryItem InventoryItem { get; private set; }

	/// <summary>
	/// The market lot, null for an item of the storage.
	/// </summary>
	public MarketItem MarketItem { get; private set; }

	public bool LockMarket { get; private set; }
	public bool LockImprove { get; private set; }
	public bool LockRedraw { get; private set; }
	public bool IsPending { get; private set; }

	public bool IsAnyLock()
	{
		return LockMarket || LockImprove || LockRedraw;
	}

	public bool IsBlueprint()
	{
		return InventoryItem.IsBlueprint();
	}

	/// <summary>
	/// Rerolls are the improvers that modify a blueprint's first three points (MODIFY_1 to MODIFY_3).
	/// </summary>
	public bool IsReroll()
	{
		if (!IsAnyImprover())
		{
			return false;
		}
		UpgradeBlueprintImproverType type = InventoryItem.UpgradeBlueprintImprover.Type;
		return type == UpgradeBlueprintImproverType.MODIFY_1 || type == UpgradeBlueprintImproverType.MODIFY_2 || type == UpgradeBlueprintImproverType.MODIFY_3;
	}

	/// <summary>
	/// The other improvers (MODIFY_4 and the upgrades).
	/// </summary>
	public bool IsImprover()
	{
		return IsAnyImprover() && !IsReroll();
	}

	public bool IsWildCard()
	{
		return InventoryItem.IsWildCard();
	}

	public bool IsSuspensionUpgrade()
	{
		return InventoryItem.__isset.suspensionTuningUpgrade && InventoryItem.SuspensionTuningUpgrade != null;
	}

	public UpgradeBlueprint GetBlueprint()
	{
		return InventoryItem.UpgradeBlueprint;
	}

	public UpgradeBlueprintImprover GetImprover()
	{
		return InventoryItem.UpgradeBlueprintImprover;
	}

	public WildCard GetWildCard()
	{
		return InventoryItem.WildCard;
	}

	public int GetImproverStars()
	{
		return GetImprover().GetImproverStars();
	}

	private bool IsAnyImprover()
	{
		return InventoryItem.__isset.upgradeBlueprintImprover && InventoryItem.UpgradeBlueprintImprover != null;
	}
}
