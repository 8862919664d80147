/*
 * Holds the bindable data of the storage screen: the slot list and eight consumable count strings
 * that VMStorage fills. SetStorageList rebuilds the list from the injected settings' profile in a
 * fixed order: inventory items, items on sale at the market, empty slots, then a single locked
 * slot. VMStorage relies on the locked slot being last when it inserts new empty slots at Count -
 * 1. Every item gets the four callbacks passed in. The constructor runs injection, so settings is
 * set before SetStorageList reads it.
 */
using System;
using System.Collections.Generic;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;

public class VMStorageContext : EZData.Context {

    [Inject]
    private Settings settings;
    
    /// <summary>
    /// Slot list bound to the screen. SetStorageList clears and refills it, and VMStorage also
    /// edits it in place.
    /// </summary>
    protected readonly EZData.Collection<VMStorageListItem> privateStorageSlotListProperty = new EZData.Collection<VMStorageListItem>(false);
    /// <summary>
    /// Consumable count texts in the order used by VMStorage.SetConsumablesCount. Each is read
    /// through its property or its plain string getter.
    /// </summary>
    protected readonly EZData.StringProperty privateConsumable1Property = new EZData.StringProperty();
    protected readonly EZData.StringProperty privateConsumable2Property = new EZData.StringProperty();
    protected readonly EZData.StringProperty privateConsumable3Property = new EZData.StringProperty();
    protected readonly EZData.StringProperty privateConsumable4Property = new EZData.StringProperty();
    protected readonly EZData.StringProperty privateConsumable5Property = new EZData.StringProperty();
    protected readonly EZData.StringProperty privateConsumable6Property = new EZData.StringProperty();
    protected readonly EZData.StringProperty privateConsumable7Property = new EZData.StringProperty();
    protected readonly EZData.StringProperty privateConsumable8Property = new EZData.StringProperty();

    public VMStorageContext() {
        // Fills the injected settings field, which SetStorageList needs.
        DependencyInjector.InjectObject(this);
    }

    public void SetStorageList(int recallPrice, Action<VMStorageListItem> callback, Action<VMStorageListItem> installButtonCallback, Action<VMStorageListItem> sellButtonCallback,Action<VMStorageListItem> cancelButtonClicked)
    {
        Car car = settings.Profile.PlayerCars.CurrentCar.StockCar;

        // The list is cleared first, so a repeated call does not duplicate slots.
        StorageSlotList.Clear();

        // Inventory
        List<InventoryItem> inventoryItems = settings.Profile.InventoryItems;
        if (inventoryItems != null) {
            foreach (InventoryItem i in inventoryItems) {
                // Only inventory items with an upgrade blueprint set get a slot. The car of each
                // slot is looked up by the blueprint's car id.
                if(i.__isset.upgradeBlueprint) {
                    StorageSlotList.Add(new VMStorageListItem(StorageSlotType.UsedSlot, i, settings.Cars[i.UpgradeBlueprint.CarId], false, recallPrice, callback, installButtonCallback, sellButtonCallback, cancelButtonClicked));
                }
            }
        }

        // On sale at Market
        List<MarketItem> marketItems = settings.Profile.MarketItemsOnSale;
        // Counts every market item on sale, including those without an inventory item, and sets
        // how many empty slots follow.
        int count = 0;
        if (marketItems != null) {
            count = marketItems.Count;
            foreach (MarketItem i in marketItems) {
                if(i.InventoryItem != null) {
                    // Items on sale are added with true as the fourth argument, unlike inventory
                    // items. A market item with a null inventory item gets no slot.
                    StorageSlotList.Add(new VMStorageListItem(StorageSlotType.UsedSlot, i.InventoryItem, settings.Cars[i.InventoryItem.UpgradeBlueprint.CarId], true, recallPrice, callback, installButtonCallback, sellButtonCallback, cancelButtonClicked));
                }
            }
        }

        // Empty Slots
        int emptySlots = settings.Profile.InventorySlotsAvailable - count;
        // Empty slots are InventorySlotsAvailable minus the items on sale; inventory items do not
        // reduce the number. Example: 5 available and 2 on sale give 3 empty slots, and a negative
        // result gives none. Empty and locked slots get a recall price of 0.
        for (int n = 0; n < emptySlots; n++) {
            StorageSlotList.Add(new VMStorageListItem(StorageSlotType.EmptySlot, null, car, false, 0, callback, installButtonCallback, sellButtonCallback, cancelButtonClicked));
        }

        // + 1 Slot
        StorageSlotList.Add(new VMStorageListItem(StorageSlotType.LockedSlot, null, car, false, 0, callback, installButtonCallback, sellButtonCallback, cancelButtonClicked));
    }

    public void SetCurrent(VMStorageListItem marketItem) {
        // Marks only the items equal to marketItem as selected and clears the flag on all others.
        // Each match is also selected in the collection.
        for (int i = 0; i < StorageSlotList.ItemsCount; i++) {
            VMStorageListItem item = StorageSlotList.GetItem(i);
            item.Selected = item.Equals(marketItem);
            if (item.Selected) {
                StorageSlotList.SelectItem(i);
            }
        }
    }

    public EZData.Collection<VMStorageListItem> StorageSlotList
    {
        get
        {
            return privateStorageSlotListProperty;
        }
    }

    public EZData.StringProperty Consumable1Property
    {
        get
        {
            return privateConsumable1Property;
        }
    }

    /// <summary>
    /// Each plain string getter returns the current value of its matching property.
    /// </summary>
    public string Consumable1
    {
        get
        {
            return Consumable1Property.GetValue();
        }
    }

    public EZData.StringProperty Consumable2Property
    {
        get
        {
            return privateConsumable2Property;
        }
    }

    public string Consumable2
    {
        get
        {
            return Consumable2Property.GetValue();
        }
    }

    public EZData.StringProperty Consumable3Property
    {
        get
        {
            return privateConsumable3Property;
        }
    }

    public string Consumable3
    {
        get
        {
            return Consumable3Property.GetValue();
        }
    }

    public EZData.StringProperty Consumable4Property
    {
        get
        {
            return privateConsumable4Property;
        }
    }

    public string Consumable4
    {
        get
        {
            return Consumable4Property.GetValue();
        }
    }

    public EZData.StringProperty Consumable5Property
    {
        get
        {
            return privateConsumable5Property;
        }
    }

    public string Consumable5
    {
        get
        {
            return Consumable5Property.GetValue();
        }
    }

    public EZData.StringProperty Consumable6Property
    {
        get
        {
            return privateConsumable6Property;
        }
    }

    public string Consumable6
    {
        get
        {
            return Consumable6Property.GetValue();
        }
    }

    public EZData.StringProperty Consumable7Property
    {
        get
        {
            return privateConsumable7Property;
        }
    }

    public string Consumable7
    {
        get
        {
            return Consumable7Property.GetValue();
        }
    }

    public EZData.StringProperty Consumable8Property
    {
        get
        {
            return privateConsumable8Property;
        }
    }

    public string Consumable8
    {
        get
        {
            return Consumable8Property.GetValue();
        }
    }

}
