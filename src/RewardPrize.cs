using EVTELIX.Network.Thrift.Model;
using Thrift.Protocol;

/// <summary>
/// One prize shown to the player: the prize itself (a Thrift prize, blueprint, booster ...) and,
/// when it came as an inventory item, that item and whether it waits for a free slot.
/// </summary>
public class RewardPrize
{
    public RewardPrize(TBase prizeItem, InventoryItem inventoryItem, bool isPending = false)
    {
        PrizeItem = prizeItem;
        InventoryItem = inventoryItem;
        IsPending = isPending;
    }

    public TBase PrizeItem { get; set; }

    public InventoryItem InventoryItem { get; private set; }

    /// <summary>
    /// The item went to the pending items, as no slot was free.
    /// </summary>
    public bool IsPending { get; private set; }
}
