/*
 * Builds the bindable list of items for a market inventory screen from the injected Settings and
 * MarketManager. SetMarketItemList refills the list from the player's inventory and then from the
 * market manager's slots, and SetCurrent marks the chosen entry as selected.
 */
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class VMInventoryListContext : EZData.Context
{
    [Inject]
    private MarketManager marketManager;

    [Inject]
    private Settings settings;

    protected readonly EZData.Collection<VMInventoryListItem> privateMarketItemListProperty = new EZData.Collection<VMInventoryListItem>(false);
    public VMInventoryListContext()
    {
        // Fills the [Inject] fields; SetMarketItemList relies on settings and marketManager being
        // set here.
        DependencyInjector.InjectObject(this);
    }

    public void SetMarketItemList(System.Action<VMInventoryListItem> callback, System.Action<VMInventoryListItem> selectButtonCallback)
    {
        // Clearing first lets the list be rebuilt without duplicating entries.
        MarketItemList.Clear();

        foreach (InventoryItem inventoryItem in settings.Profile.InventoryItems)
        {
            // Only items with an upgrade blueprint that are not flagged unmarketable are listed,
            // each paired with the car found by the blueprint's car id.
            if (inventoryItem.__isset.upgradeBlueprint && !inventoryItem.Unmarketable)
            {
                MarketItemList.Add(new VMInventoryListItem(inventoryItem, settings.Cars[inventoryItem.UpgradeBlueprint.CarId], false, callback, selectButtonCallback));
            }
        }

        List<InventorySlotInfo> marketItem = marketManager.GetMarketItems(settings);

        foreach (InventorySlotInfo inventoryItem in marketItem)
        {
            // Slots without an item are skipped; filled slots are added with true, unlike the
            // inventory items above, which get false.
            if (inventoryItem.InventoryItem != null)
            {
                MarketItemList.Add(new VMInventoryListItem(inventoryItem.InventoryItem, settings.Cars[inventoryItem.InventoryItem.UpgradeBlueprint.CarId], true, callback, selectButtonCallback));
            }
        }
    }

    public void SetCurrent(VMInventoryListItem marketItem)
    {
        foreach (VMInventoryListItem item in MarketItemList.Items)
        {
            // Every entry is written, so any earlier selection is cleared and only entries equal
            // to marketItem stay selected.
            item.Selected = item.Equals(marketItem);
        }
    }

    public EZData.Collection<VMInventoryListItem> MarketItemList
    {
        get
        {
            return this.privateMarketItemListProperty;
        }
    }
}
