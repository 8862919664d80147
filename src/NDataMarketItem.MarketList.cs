using System;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A market item as the market list shows it (NDataMarketListContext).
/// </summary>
public partial class NDataMarketItem
{
    /// <summary>
    /// A used slot holding the market item's inventory item, priced against car.
    /// </summary>
    public NDataMarketItem(MarketItem marketItem, Car car, Action<NDataMarketItem> callback)
        : this(marketItem, ItemSlotType.UsedSlot, marketItem.InventoryItem, car, false, 0, callback)
    {
    }
}
