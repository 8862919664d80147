/*
 * Describes one inventory slot: its item, a Guid, the owner's user id and a price. InventoryId is
 * copied from the item's Id only when an item is supplied.
 */
using System;
using EVTELIX.Network.Thrift.Model;

public class InventorySlotInfo
{
    public InventorySlotInfo(Guid guid, InventoryItem inventoryItem, long userId, int price)
    {
        ItemId = guid;
        InventoryItem = inventoryItem;
        UserId = userId;
        Price = price;

        if (InventoryItem != null)
            InventoryId = InventoryItem.Id;
    }

    public InventoryItem InventoryItem { get; set; }
    public Guid ItemId { get; set; }
    public int Price { get; set; }
    public int InventoryId { get; set; }
    public long UserId { get; set; }

    /// <summary>
    /// Clears the contents but keeps ItemId and UserId, so the emptied slot stays identifiable.
    /// </summary>
    public void CleanSlot()
    {
        InventoryItem = null;
        Price = 0;
        InventoryId = 0;
    }
}
