/*
 * Runs the storage tab of the inventory screen. It loads the player's stored market items, fills
 * the bound list with item cards and then empty and locked slot placeholders, and shows details
 * for the selected item. Boosters and consumables sections show "owned/limit" counts, while the
 * other sections show the filtered item list. Buttons install blueprints, sell, recall listed
 * items, or enter an improver mode that lists only blueprints matching an improver and passes one
 * to the mechanic view. Activate must run before any section is applied, because it builds the
 * lookup maps and reads the recall and slot prices. The selectedItem, invItems, section and
 * filterCarId fields are shared by the loading, selection and action paths.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using EZData;
using EVTELIX.Network.Thrift.Model;
using static EVTELIX.Upgrades;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using EVTELIX.Network;
using Car = EVTELIX.Cars.Car;


/// <summary>
/// The tab keeps its own selection and filter state. Shared data and the bound view model come from
/// BaseTab members such as Context, NewStorage and MarketManager.
/// </summary>
public class StorageTab : BaseTab
{
    [Inject]
    private MechanicManager mechanicManager;

    /// <summary>
    /// The item whose details are shown. A click on a used slot, automatic selection in
    /// CheckFirstItem, or ApplyBlueprintImprover sets it, and every action method reads it. The
    /// actions return early while it is null.
    /// </summary>
    private NDataMarketItem selectedItem;
    private EVTELIX.Network.Thrift.Model.Price marketRecallPrice;
    private EVTELIX.Network.Thrift.Model.Price inventorySlotPrice;
    /// <summary>
    /// The full, unfiltered result of the last MarketManager.GetStorageItems call. The filter views
    /// and CheckBlueprintsToImprove use it, so it is only current after GetStorageItems has run.
    /// </summary>
    private List<NDataMarketItem> invItems;
    /// <summary>
    /// The section last passed to ApplySection. GetStorageItems uses it for section filtering, and
    /// SetBlueprinParamsByType uses it to decide whether to reset the improver apply flag.
    /// </summary>
    private InventorySectionType section;

    /// <summary>
    /// The selection maps are keyed by the name strings passed to OnConsumable and OnBooster. The
    /// count maps are keyed by enum value and hold the "owned/limit" text. Activate builds all
    /// four.
    /// </summary>
    private Dictionary<string, Property<bool>> consumableSelectionMap;
    private Dictionary<Consumable, Property<string>> consumableCountMap;
    private Dictionary<string, Property<bool>> boosterSelectionMap;
    private Dictionary<CarBooster, Property<string>> boosterCountMap;
    /// <summary>
    /// Car id used to filter items. Zero means unset: GetStorageItems then falls back to the
    /// current car's stock id, and that id stays in place for later reloads.
    /// </summary>
    private int filterCarId;
    

    public override void Init(VMNewStorage vm)
    {
        base.Init(vm);
        MarketManager.AddFilterToTab(InventoryTabType.Storage);
    }

    public override void Activate()
    {
        base.Activate();

        // Both prices are read again on each activation. The recall price feeds the locked-item
        // display and the funds check, and the slot price feeds the locked-slot purchase and the
        // placeholder cards.
        marketRecallPrice = Settings.GetPrice(network_commonConstants.MARKET_RECALL_PRICE_ID);
        inventorySlotPrice = Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);

        // Each map is rebuilt on every activation, so it binds to the current Context's
        // properties. Add would throw on a duplicate key, so each name may appear only once.
        consumableSelectionMap = new Dictionary<string, Property<bool>>(8);
        consumableSelectionMap.Add("TRANSMISSION_UPGRADE_KIT", Context.TransmissionUpgradeSelectedProperty);
        consumableSelectionMap.Add("FORCED_INDUCTION_KIT", Context.ForcedInductionSelectedProperty);
        consumableSelectionMap.Add("CHASSIS_UPGRADE_KIT", Context.ChassisUpgradeSelectedProperty);
        consumableSelectionMap.Add("CHIP_TUNING", Context.ChipTuningSelectedProperty);
        consumableSelectionMap.Add("ENGINE_UPGRADE_KIT", Context.EngineUpgradeSelectedProperty);
        consumableSelectionMap.Add("WEIGHT_REDUCTION_KIT", Context.WeightReductionSelectedProperty);
        consumableSelectionMap.Add("NITROUS_KIT", Context.NitrousSelectedProperty);
        consumableSelectionMap.Add("TIRE_PREP", Context.TireUpgradeSelectedProperty);

        consumableCountMap = new Dictionary<Consumable, Property<string>>(8);
        consumableCountMap.Add(Consumable.ENGINE_UPGRADE_KIT, Context.EngineUpgradeCntProperty);
        consumableCountMap.Add(Consumable.FORCED_INDUCTION_KIT, Context.ForcedInductionKitCntProperty);
        consumableCountMap.Add(Consumable.CHIP_TUNING, Context.ChipTuningKitCntProperty);
        consumableCountMap.Add(Consumable.TRANSMISSION_UPGRADE_KIT, Context.TransmissionUpgradeCntProperty);
        consumableCountMap.Add(Consumable.TIRE_PREP, Context.TireUpgradeCntProperty);
        consumableCountMap.Add(Consumable.CHASSIS_UPGRADE_KIT, Context.ChassisUpgradeCntProperty);
        consumableCountMap.Add(Consumable.NITROUS_KIT, Context.NitrousOxideCntProperty);
        consumableCountMap.Add(Consumable.WEIGHT_REDUCTION_KIT, Context.WeightReductionCntProperty);

        boosterSelectionMap = new Dictionary<string, Property<bool>>(4);
        boosterSelectionMap.Add("POWER_BOOST", Context.PowerBoostSelectedProperty);
        boosterSelectionMap.Add("GRIP_BOOST", Context.GripBoostSelectedProperty);
        boosterSelectionMap.Add("NITRO_BOOST", Context.NitroBoostSelectedProperty);
        boosterSelectionMap.Add("PERFECT_RT_BOOST", Context.PerfectRtSelectedProperty);

        boosterCountMap = new Dictionary<CarBooster, Property<string>>(4);
        boosterCountMap.Add(CarBooster.POWER_BOOST, Context.PowerBoosterCntProperty);
        boosterCountMap.Add(CarBooster.GRIP_BOOST, Context.GripBoosterCntProperty);
        boosterCountMap.Add(CarBooster.NITRO_BOOST, Context.NitroBoosterCntProperty);
        boosterCountMap.Add(CarBooster.PERFECT_RT_BOOST, Context.PerferctRtBoosterCntProperty);
    }


    /// <summary>
    /// Action1 to Action5 connect the tab's generic buttons to install, sell, use improver, apply
    /// improver and recall, in that order.
    /// </summary>
    public override void Action1()
    {
        Install();
    }

    public override void Action2()
    {
        Sell();
    }

    public override void Action3()
    {
        UseImprover();
    }

    public override void Action4()
    {
        ApplyBlueprintImprover();
    }

    public override void Action5()
    {
        RecallMarketItem();
    }


    public override void OnConsumable(string consumableName, string consumableLabelName)
    {
        // FirstOrDefault on a dictionary returns a default pair with a null Value when nothing is
        // selected. The null check covers that case, so the first call after Activate just
        // selects.
        var selectedElement = consumableSelectionMap.FirstOrDefault(pair => pair.Value.GetValue() == true);
        if (selectedElement.Value != null)
        {
            selectedElement.Value.SetValue(false, true);
        }
        // consumableName must be one of the eight keys added in Activate, or the indexer throws.
        // For example, "NITROUS_KIT" selects its property and gives the icon name
        // "Consumable-NITROUS_KIT".
        consumableSelectionMap[consumableName].SetValue(true, true);
        Context.ConsumableNameProperty.SetValue(Localization.Get(consumableLabelName), true);
        Context.ConsumableIcon = string.Concat("Consumable-", consumableName);
    }


    public override void OnBooster(string boosterName, string boosterLabelName, string boosterDesc, string boosterIcon)
    {
        // This follows the same single-selection rule as OnConsumable: clear the one selected
        // booster, then select the requested one. boosterName must be a key from Activate.
        var selectedElement = boosterSelectionMap.FirstOrDefault(pair => pair.Value.GetValue() == true);
        if (selectedElement.Value != null)
        {
            selectedElement.Value.SetValue(false, true);
        }
        boosterSelectionMap[boosterName].SetValue(true, true);
        Context.BoosterNameProperty.SetValue(Localization.Get(boosterLabelName), true);
        Context.BoosterDescProperty.SetValue(Localization.Get(boosterDesc), true);
        Context.BoosterIconProperty.SetValue(boosterIcon, true);
    }
    

    public override void Section(InventorySectionType sectionType)
    {
        // Consumables and boosters buttons are turned on for every section change. Only the
        // blueprint, upgrade and re-roll flags are recomputed from item contents in
        // GetStorageItems.
        NewStorage.NDataNewStorage.IsConsumablesEnable = true;
        NewStorage.NDataNewStorage.IsBoosterEnable = true;
        
        ApplySection(sectionType);
        
        NDataTopCarInfo topCar = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();      
        bool filtersNotEmpty = false;
        bool isFilterButtonAvailable = false;
        // The filter button only applies to the three item-list sections. For these, the "filters
        // not empty" marker reflects the saved filter of the current tab and section. Every other
        // section gets both values false.
        if (sectionType == InventorySectionType.Blueprints || sectionType == InventorySectionType.ReRolls || sectionType == InventorySectionType.Upgrades)
        {
            isFilterButtonAvailable = true;
            filtersNotEmpty = MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[sectionType].HasFilters();
        }
        topCar.IsButtonFilterAvailableProperty.SetValue(isFilterButtonAvailable, true);

        topCar.MarketFilterIsNotEmpty = filtersNotEmpty;
    }


    public override void Filter()
    {
        switch(NewStorage.CurrentSectionType)
        {
        case InventorySectionType.Blueprints:
            // The filter view gets the full invItems list rather than the filtered one, so it can
            // offer choices from everything in storage.
            View.CloseAndOpenAnotherView<VMFilterStorage>((ViewModel) => 
            {
                VMFilterStorage filterStorage = UIRootManager.GetView<VMFilterStorage>();
                filterStorage.SetStorageItems(invItems);
            });
            break;
        case InventorySectionType.Upgrades:
        case InventorySectionType.ReRolls:
            View.CloseAndOpenAnotherView<VMFilterUpgradeCard>((ViewModel) =>
            {
                VMFilterUpgradeCard filterUpgradeCard = UIRootManager.GetView<VMFilterUpgradeCard>();
                filterUpgradeCard.SetStorageItems(invItems);
                filterUpgradeCard.SectionType = NewStorage.CurrentSectionType;
                filterUpgradeCard.StorageFromMechanic = NewStorage.StorageFromMechanic;
            });
            break;
        }
    }


    /// <summary>
    /// Sets up the tab when it is opened from the mechanic flow. The stored car id replaces any
    /// earlier filter car, and both toolbars hide if the tab is started from the mechanic or
    /// limited to blueprints.
    /// </summary>
    public override void InitMechanicFilter(bool isStartFromMechanic, bool showOnlyBlueprints, CrewMechanicWorkType workType,
        int carId, int improverId)
    {
        Context.CrewMechanicWorkType = workType;
        Context.OnlyBlueprintsToImprove = showOnlyBlueprints;
        Context.SelectedImproverId = improverId;
        filterCarId = carId;
        // With improverId 0, the button label and icon are left as they were, because
        // SetImproverApplyBtnLabel returns at once.
        SetImproverApplyBtnLabel(improverId);
        var toolbarsEnabled = !(isStartFromMechanic || showOnlyBlueprints);
        NewStorage.NDataNewStorage.ShowUpperToolbar = NewStorage.NDataNewStorage.ShowLowerToolbar = toolbarsEnabled;
    }

    
    protected override void ApplySection(InventorySectionType sectionType)
    {
        section = sectionType;
        if (sectionType.Equals(InventorySectionType.Boosters))
        {
            NewStorage.CurrentTabType = InventoryTabType.StorageBoosters;
            // Selecting POWER_BOOST first makes sure one booster is always highlighted. The loop
            // then writes text such as "2/5" for each booster, using the profile count and the
            // config limit. Every CarBooster value needs an entry in boosterCountMap and in
            // CarBoosterLimits, or the indexer throws.
            OnBooster("POWER_BOOST", "labelBoosterName1", "labelBoosterDescr1", "Underground-Booster-Power");
            foreach (CarBooster value in Enum.GetValues(typeof(CarBooster)))
            {
                boosterCountMap[value].SetValue(Settings.Profile.GetCarBooster(value) + "/" + Settings.Config.CarBoosterLimits[value], true);
            }
        }
        else if (sectionType.Equals(InventorySectionType.Consumables))
        {
            NewStorage.CurrentTabType = InventoryTabType.Consumables;
            // FORCED_INDUCTION_KIT becomes the default selection. As with boosters, each
            // Consumable value must have a count property and a limit entry.
            OnConsumable("FORCED_INDUCTION_KIT", "Consumable_FORCED_INDUCTION_KIT");
            foreach (Consumable value in Enum.GetValues(typeof(Consumable)))
            {
                consumableCountMap[value].SetValue(Settings.Profile.GetConsumable(value) + "/" + Settings.Config.ConsumableLimits[value], true);
            }
        }
        else
        {
            NewStorage.CurrentTabType = InventoryTabType.Storage;
            // Any other section is an item list, so the storage items are reloaded and filtered
            // for it.
            GetStorageItems();
        }
    }


    public void GetStorageItems(bool skipSelection = false)
    {
        // Loading stays true while the list is rebuilt, and it is reset before the refresh event
        // fires.
        Loading = true;
        Car stockCar = Settings.Profile.PlayerCars.CurrentCar.StockCar;
        filterCarId = filterCarId == 0 ? stockCar.Id : filterCarId;
        invItems = MarketManager.GetStorageItems(OnStorageItemClicked);

        // The section flags are computed from the unfiltered list, so a section stays available
        // even when the current filter hides all its items. CheckFirstItem depends on these flags.
        NewStorage.NDataNewStorage.IsBlueprintsEnable = BlueprintFilter.IsSectionNotEmpty(invItems, InventorySectionType.Blueprints);
        NewStorage.NDataNewStorage.IsUpgradesEnable = BlueprintFilter.IsSectionNotEmpty(invItems, InventorySectionType.Upgrades);
        NewStorage.NDataNewStorage.IsReRollEnable = BlueprintFilter.IsSectionNotEmpty(invItems, InventorySectionType.ReRolls);

        BlueprintFilter filter = MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[NewStorage.CurrentSectionType];
        // Filtering runs in two stages: first the saved filter for the current tab and section,
        // using the filter car and the current stock car's class, then a cut down to the items of
        // the active section.
        List<NDataMarketItem> filteredItems = filter.FilterItems(invItems, filterCarId, stockCar.ClassId);
        filteredItems = BlueprintFilter.FilterBySection(filteredItems, section).ToList();

        // Collection events are held back while the list is cleared and refilled. A single
        // InvokeOnCollectionRefresh after the rebuild replaces one event per item.
        Context.MarketItemList.EventsBlocked = true;
        Context.MarketItemList.Clear();
        if ((Context.OnlyBlueprintsToImprove || NewStorage.StorageFromMechanic) && Context.CrewMechanicWorkType == CrewMechanicWorkType.BLUEPRINT_MODIFY)
        {
            // In blueprint-modify mode, blueprints with fewer than two parameters are removed.
            // Items that are not blueprints stay. ApplyBlueprintImprover and
            // CheckBlueprintsToImprove use the same threshold.
            filteredItems.RemoveAll(item => item.ParametersCount < 2 && item.InventoryItem.__isset.upgradeBlueprint);
        }
        foreach (NDataMarketItem item in filteredItems)
        {
            Context.MarketItemList.Add(item);
        }

        // Slot placeholders appear only in plain storage, not in improver or mechanic mode. Items
        // on sale count against the slots. A null on-sale list counts as zero.
        if (!Context.OnlyBlueprintsToImprove && !NewStorage.StorageFromMechanic)
        {
            List<MarketItem> res = Settings.Profile.MarketItemsOnSale;         
            int onSaleCnt = 0;
            if (res != null)
            {
                onSaleCnt = res.Count;
            }

            NDataMarketItem emptyItem = null;
            // The loop adds InventorySlotsAvailable minus the on-sale count as empty slots. For
            // example, 20 slots with 3 items on sale gives 17 empty cards. A result of zero or
            // less adds none. One locked slot card always follows, and clicking it buys another
            // slot.
            for (int i = Settings.Profile.InventorySlotsAvailable - onSaleCnt, cnt = 0; cnt < i; ++cnt)
            {
                emptyItem = new NDataMarketItem(null, ItemSlotType.EmptySlot, null, stockCar, false, inventorySlotPrice.PremiumAmount, OnStorageItemClicked);
                Context.MarketItemList.Add(emptyItem);
            }
            emptyItem = new NDataMarketItem(null, ItemSlotType.LockedSlot, null, stockCar, false, inventorySlotPrice.PremiumAmount, OnStorageItemClicked);
            Context.MarketItemList.Add(emptyItem);
        }

        Loading = false;
        Context.MarketItemList.EventsBlocked = false;
        Context.MarketItemList.InvokeOnCollectionRefresh();
        // After a slot purchase the reload skips selection, so the current details are not
        // replaced by the first item.
        if (skipSelection)
        {
            return;
        }
        CheckFirstItem();
    }

    /// <summary>
    /// Fills the detail panel for a used slot. Callers must set selectedItem first, because the
    /// brand name is read from that field and not from item. Flags start permissive, and each step
    /// below can only narrow them.
    /// </summary>
    public void SetUsedSlotDetails(NDataMarketItem item, bool isUpdateNewItem)
    {
        bool isBlueprintImprover = false;
        bool availableForSell = true;
        bool availableForInstall = true;
        bool isLocked = false;
        bool isShowMechanicLock = false;
        SetCurrent(item);
        Context.ShowSelectedProperty.SetValue(true, true);
        
        SetBlueprinParamsByType(item, ref availableForSell, ref availableForInstall, ref isBlueprintImprover);
        SetBaseParams(item, selectedItem.Car.BrandName, isBlueprintImprover);
        
        Context.SellPrice = item.SellPrice;
        // The sell price only shows for unmarketable items. Sell sells those directly at this
        // price instead of opening the market sell view.
        Context.ShowSellPrice = item.InventoryItem.Unmarketable;
        // A locked item cannot be sold or installed, and the recall price is shown for it. A
        // successful recall in OnMarketItemRecallSuccess clears the lock.
        if (item.IsLocked)
        {
            availableForSell = false;
            isLocked = true;
            availableForInstall = false;
            Context.RecallPriceProperty.SetValue(marketRecallPrice.PremiumAmount, true);
        }
        if (item.IsMechanicLock)
        {
            Context.LockAction = "Blueprint_marker_upgrade1";
            isShowMechanicLock = true;
        }

        Context.IsBlueprintUseImprover = false;
        Context.LockedProperty.SetValue(isLocked, true);
        Context.ShowMechanicLock = isShowMechanicLock;
        Context.AvailableForAuctionProperty.SetValue(availableForSell, true);
        Context.AvailableForInstallProperty.SetValue(availableForInstall, true);

        // In improver-selection mode the panel only offers the improver action. Auction, install
        // and lock displays are forced off, whatever the earlier steps set.
        if (Context.OnlyBlueprintsToImprove)
        {
            Context.IsBlueprintUseImprover = true;
            Context.IsBlueprintImproverApply = !Context.IsBlueprintUseImprover;
            Context.AvailableForAuction = false; 
            Context.AvailableForInstall = false;
            Context.Locked = false;
        }

        // Only a user click, which passes isUpdateNewItem true, clears the item's "new" mark and
        // green ribbon. Automatic selection leaves the mark in place.
        if (!item.IsNewItem || !isUpdateNewItem)
        {
            return;
        }
        Settings.Profile.NewStorageItems.UnMarkStorageItem(item.InventoryItem);
        item.IsNewItem = false;
        item.ShowGreenRibbon = false;
    }


    private void ExecuteInventorySlotPurchase(Action<Exception> onFailure)
    {
        // Buys exactly one slot at the slot price. On success the list reloads without changing
        // the selection.
        Client.PurchaseSlots(1, inventorySlotPrice, null,
            new Action(OnInventorySlotPurchaseSuccess), onFailure);
    }


    private void OnInventorySlotPurchaseSuccess()
    {
        GetStorageItems(skipSelection: true);
    }


    private void ExecuteMarketItemRecall(Action<Exception> onFailure)
    {
        // A MARKET_ITEM_SOLD error is handled here and not passed on. A ticker tells the player
        // that the item sold, and the auction and storage lists are refreshed. Every other
        // exception goes to onFailure.
        Client.MarketRecall(selectedItem.InventoryItem.Id, marketRecallPrice,
            OnMarketItemRecallSuccess,
            (exception) =>
            {
                // Only a ClientServerException, or a subclass of it, takes this branch.
                if (exception is ClientServerException)
                {
                    ClientServerException serverException = (ClientServerException)exception;
                    if (serverException.Error == ResponseError.MARKET_ITEM_SOLD)
                    {
                        NDataTicker ticker = N2ORootContext.GetContext<NDataTicker>();
                        ticker.AddMessageTicker(Localization.Get("labelItemBeenSold"));
                        ticker.ShowNextTicker();
                        MarketManager.UpdateAuctionItems();
                        GetStorageItems();
                    }
                    else
                    {
                        onFailure(exception);
                    }
                }
                else
                {
                    onFailure(exception);
                }
            }
        );
    }


    private void OnMarketItemRecallSuccess()
    {
        // After a recall the item is back in storage. It is unlocked and can be auctioned again. A
        // blueprint can be installed again, and an improver can be applied again.
        MarketManager.UpdateAuctionItems();
        Context.LockedProperty.SetValue(false, true);
        Context.AvailableForAuctionProperty.SetValue(true, true);
        selectedItem.IsLocked = false;
        if (selectedItem.InventoryItem.__isset.upgradeBlueprint)
        {
            Context.AvailableForInstall = true;
        }
        else if (selectedItem.InventoryItem.__isset.upgradeBlueprintImprover)
        {
            Context.IsBlueprintImproverApply = true;
        }
    }

    public void RecallMarketItem()
    {
        if (selectedItem == null)
        {
            return;
        }
        // When funds are too low, the not-enough-premium view gets only the shortfall. For
        // example, a recall price of 50 with 30 in funds shows 20.
        if (marketRecallPrice.PremiumAmount > Settings.Profile.PremiumFunds)
        {
            UIRootManager.OpenView("View-NotEnoughPremium",delegate(ViewModelAbstract viewModel)
            {
                VMNotEnoughFunds ctx = viewModel as VMNotEnoughFunds;
                Price price = new Price();
                price.PremiumAmount = marketRecallPrice.PremiumAmount - Settings.Profile.PremiumFunds;
                ctx.InitNotEnoughPremiumContext(price, null, null);
            });
        }
        else
        {
            // ErrorHandler.Execute supplies the onFailure callback that ExecuteMarketItemRecall
            // passes unhandled errors to.
            ErrorHandler.Execute(ExecuteMarketItemRecall);
        }
    }


    /// <summary>
    /// Switches the tab into improver mode for the selected improver. It chooses modify or upgrade
    /// work, sets the mechanic blueprint filter, lists matching blueprints for the improver's car
    /// and selects the first one.
    /// </summary>
    public void ApplyBlueprintImprover()
    {
        if (selectedItem == null || !selectedItem.InventoryItem.__isset.upgradeBlueprintImprover)
        {
            return;
        }
        
        bool isModifyBlueprint = false;
        int plusPoints = 0;
        // The improver is a modify (re-roll) kind when its type's numeric value equals a
        // BlueprintModifierType value. Plus points are then that value minus one, so a value of 3
        // gives 2.
        foreach (BlueprintModifierType value in Enum.GetValues(typeof(BlueprintModifierType)))
        {
            if ((int)selectedItem.InventoryItem.UpgradeBlueprintImprover.Type == (int)value)
            {
                plusPoints = (int)selectedItem.InventoryItem.UpgradeBlueprintImprover.Type - 1;
                isModifyBlueprint = true;
                Context.CrewMechanicWorkType = CrewMechanicWorkType.BLUEPRINT_MODIFY;
                break;
            }
        }
        if (!isModifyBlueprint)
        {
            // Upgrade improvers map UPGRADE_1 to 1 plus point and UPGRADE_2 to 2. Any other type
            // keeps 0.
            switch (selectedItem.InventoryItem.UpgradeBlueprintImprover.Type)
            {
            case UpgradeBlueprintImproverType.UPGRADE_1:
                plusPoints = 1;
                break;
            case UpgradeBlueprintImproverType.UPGRADE_2:
                plusPoints = 2;
                break;
            }
            Context.CrewMechanicWorkType = CrewMechanicWorkType.BLUEPRINT_UPGRADE;
        }

        // The MechanicBlueprints filter of the current tab is reset and reused. This leaves the
        // user's own section filters unchanged.
        BlueprintFilter filter = MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[InventorySectionType.MechanicBlueprints];
        SetFilterParams(filter, plusPoints);

        NDataTopCarInfo topCar = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        topCar.IsButtonFilterAvailableProperty.SetValue(false, true);

        // The improver id and car stay in Context and filterCarId. UseImprover later reads them
        // after selectedItem has moved on to a blueprint.
        Context.SelectedImproverId = selectedItem.InventoryItem.Id;
        filterCarId = selectedItem.InventoryItem.UpgradeBlueprintImprover.CarId;
        Context.OnlyBlueprintsToImprove = true;
        SetImproverApplyBtnLabel(selectedItem.InventoryItem.Id);
        NewStorage.NDataNewStorage.ShowUpperToolbar = false;
        NewStorage.NDataNewStorage.ShowLowerToolbar = false;

        // A class id of 0 is passed here. GetStorageItems passes the stock car's class instead.
        var filteredItems = filter.FilterItems(invItems, filterCarId, 0);
        filteredItems = BlueprintFilter.FilterBySection(filteredItems, InventorySectionType.Blueprints).ToList();

        if (Context.CrewMechanicWorkType == CrewMechanicWorkType.BLUEPRINT_MODIFY)
        {
            filteredItems.RemoveAll(item => item.ParametersCount < 2 && item.InventoryItem.__isset.upgradeBlueprint);
        }

        Context.MarketItemList.Clear();
        foreach (NDataMarketItem item in filteredItems)
        {
            Context.MarketItemList.Add(item);
        }
        // Selection moves from the improver to the first listed blueprint. Passing false leaves
        // its "new" mark alone.
        selectedItem = filteredItems[0];
        SetUsedSlotDetails(selectedItem, false);
    }


    public void UseImprover()
    {
        if (selectedItem == null || !Context.OnlyBlueprintsToImprove)
        {
            return;
        }
        // Values are copied into locals before the view closes, so the nested callbacks use the
        // ones read here. The mechanic manager turns the improver's type into the mechanic request
        // type.
        string mainIcon = Context.UseImproverIcon;
        int blueprintId = selectedItem.Id;
        int blueprintImproverId = Context.SelectedImproverId;
        int blueprintImproverCarId = filterCarId;
        InventoryItem improver = Settings.Profile.GetInventoryItem(Context.SelectedImproverId);

        CrewMechanicWorkType crewWorkType = mechanicManager.GetCrewMechanicRequestType(improver.UpgradeBlueprintImprover.Type);

        View.Close(() => 
        {
            UIRootManager.OpenView<VMMechanicCommon>((v2) => 
            {
                (v2 as VMMechanicCommon).InitBlueprints(crewWorkType, mainIcon, blueprintId, blueprintImproverId, blueprintImproverCarId);
            });
        });
    }


    public void Install()
    {
        // Engine state is checked before the selection. A blown engine shows an alert even when
        // nothing is selected.
        if (Settings.Profile.PlayerCars.CurrentCar.EngineBlown)
        {
            UIRootManager.Alert("errorEngineBlownUpgrade");
            return;
        }
        if (selectedItem == null)
        {
            return;
        }
        PlayerCar playerCar = Settings.Profile.PlayerCars.CurrentCar;
        if (playerCar.EngineBlown)
        {
            UIRootManager.Alert("CAR_ENGINE_BLOWN");
            return;
        }
        Car stockCar = playerCar.StockCar;
        // A blueprint can only be installed on the car it was made for. The upgrades screen then
        // opens after the storage screen closes, with the blueprint's category and id.
        if (stockCar.Id != selectedItem.Car.Id)
        {
            UIRootManager.Alert("labelBlueprintNotSuitableForCar");
        }
        else
        {
            UpgradeCategory upgradesCategory = selectedItem.InventoryItem.UpgradeBlueprint.Category;
            int selectedStorageBlueprint = selectedItem.InventoryItem.Id;
            NewStorage.CloseScreen(() => DependencyInjector.Resolve<UIManager>().Open<UpgradesScreenController>().Init(upgradesCategory, selectedStorageBlueprint));
        }
    }

    public void Sell()
    {
        if (selectedItem == null)
        {
            return;
        }
        // The sell price is the item's premium sell price. A clone of the item is kept so
        // OnItemSold still has its data after the sale.
        Price sellPrice = new Price();
        sellPrice.PremiumAmount = selectedItem.SellPrice;
        InventoryItem invItem = selectedItem.InventoryItem.Clone();
        if (selectedItem.InventoryItem.Unmarketable)
        {
            // Unmarketable items are sold at once through the client. The preset buttons are
            // disabled during the request and re-enabled on both success and failure.
            List<InventoryItem> inventoryItems = new List<InventoryItem> { Settings.Profile.GetInventoryItem(invItem.Id) };
            NewStorage.SetPreconfiguredButtonsState(true);
            ErrorHandler.Execute((onFailure) =>
            {
                Client.SellItems(inventoryItems, sellPrice,
                    () =>
                    {
                        NewStorage.SetPreconfiguredButtonsState(false);
                        OnItemSold(invItem);
                    },
                    e =>
                    {
                        NewStorage.SetPreconfiguredButtonsState(false);
                        onFailure(e);
                    }
                );
            });
        }
        else
        {
            // Marketable items go through the sell view. The delegate passed as its last argument
            // calls OnItemSold.
            NDataSellingItem.GetOrAdd().Init(invItem.Id);
            UIRootManager.OpenView<VMStorageSell>(null, null, delegate (ViewModelAbstract vm)
            {
                OnItemSold(invItem);
            });
        }
    }


    private void CheckFirstItem()
    {
        // The first used slot gets selected automatically. When there is none, the section filter
        // is cleared. The list is then reloaded if a filter was set and the section still has
        // items; an empty section restores the previous one.
        var item = Context.MarketItemList.Items.FirstOrDefault(marketItem => marketItem.SlotType == ItemSlotType.UsedSlot);
        if(item != null)
        {
            selectedItem = item;
            SetUsedSlotDetails(selectedItem, isUpdateNewItem: false);
        }
        else
        {
            var sectionFilter = MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[NewStorage.CurrentSectionType];
            bool hadFilters = sectionFilter.HasFilters();
            sectionFilter.ClearFilter();
            var isSectionNotEmpty = (NewStorage.NDataNewStorage.IsBlueprintsEnable && NewStorage.CurrentSectionType == InventorySectionType.Blueprints) ||
                    (NewStorage.NDataNewStorage.IsUpgradesEnable && NewStorage.CurrentSectionType == InventorySectionType.Upgrades) ||
                    (NewStorage.NDataNewStorage.IsReRollEnable && NewStorage.CurrentSectionType == InventorySectionType.ReRolls);
            if (!isSectionNotEmpty || !hadFilters)
            {
                // With no filter set, a reload (or the same section restored) would find no item
                // again, so the section just shows nothing selected.
                Context.ShowSelectedProperty.SetValue(false, true);
                if (!isSectionNotEmpty)
                {
                    RestorePreviousSection();
                }
            }
            else
            {
                GetStorageItems();
            }
        }
    }

    /// <summary>
    /// Empty and locked slot cards have no InventoryItem, so the panel keeps its default flags for
    /// them. Blueprints and improvers each change the panel and the ref flags in their own way.
    /// </summary>
    private void SetBlueprinParamsByType(NDataMarketItem item, ref bool availableForSell, ref bool availableForInstall, ref bool isBlueprintImprover)
    {
        if (item.InventoryItem == null)
        {
            return;
        }
        if (item.InventoryItem.__isset.upgradeBlueprint)
        {
            if (section == InventorySectionType.Blueprints)
            {
                Context.IsBlueprintImproverApply = false;
            }
            // Blueprint details show a price of "0" and the icons of the blueprint category's
            // primary upgrade attribute on the item's car. A blueprint with a mechanic lock can be
            // neither sold nor installed.
            Context.MarketItemPriceProperty.SetValue("0", true);
            Context.BlueprintIconProperty.SetValue(item.BlueprintIcon, true);            
            Context.PlusPoints = item.InventoryItem.UpgradeBlueprint.PlusPoints;
            UpgradeAttribute upgrAttr = item.Car.Upgrades.GetUpgradeAssembly(item.InventoryItem.UpgradeBlueprint.Category).Primary;         
            SetIcons(upgrAttr);
            SetContextParams(item);

            if (!item.IsMechanicLock)
            {
                return;
            }
            availableForSell = false;
            availableForInstall = false;
        }
        else if (item.InventoryItem.__isset.upgradeBlueprintImprover)
        {
            // Improvers can never be installed, and they cannot be sold when storage was opened
            // from the mechanic. The apply action is offered only while the improver is not
            // locked.
            Context.ImproverCategory = (int)item.InventoryItem.UpgradeBlueprintImprover.Type;
            isBlueprintImprover = true;
            IsBlueprintImprover(item);
            if (NewStorage.StorageFromMechanic)
            {
                availableForSell = false;
            }
            availableForInstall = false;
            Context.IsBlueprintImproverApply = !item.IsLocked;

            // This checks whether any stored blueprint for the improver's car can take it.
            // CheckBlueprintsToImprove reads the improver from selectedItem, so selectedItem must
            // be this item.
            CheckBlueprintsToImprove(item.Car.Id, invItems);
        }
    }


    /// <summary>
    /// The default is an upgrade label with the modify icon. Re-roll improvers switch to the modify
    /// label, and the others switch to the star icon. The next category is the improver type's
    /// value plus one. An id of 0 or an unknown item leaves all three values unchanged.
    /// </summary>
    private void SetImproverApplyBtnLabel(int improverId)
    {
        if (improverId == 0)
        {
            return;
        }
        string label = Localization.Get("labelBlueprintUpgrade");
        string icon = "Bluprints_icon_modify";
        var improver = Settings.Profile.GetInventoryItem(improverId);
        if (improver == null)
        {
            return;
        }
        int nextImproverCategory = (int)improver.UpgradeBlueprintImprover.Type + 1;    

        if (IsRerollType(improver.UpgradeBlueprintImprover.Type))
        {
            label = Localization.Get("labelBlueprintModify");
        }
        else
        {
            icon = "Crew_star";
        }
        Context.UseImproverBtnLabelProperty.SetValue(label, true);
        Context.UseImproverIconProperty.SetValue(icon, true);
        Context.NextImproverCategory = nextImproverCategory;
    }


    /// <summary>
    /// This uses the same numeric comparison as ApplyBlueprintImprover and
    /// CheckBlueprintsToImprove: a type counts as re-roll when its int equals any
    /// BlueprintModifierType value.
    /// </summary>
    private bool IsRerollType(UpgradeBlueprintImproverType type)
    {
        foreach (BlueprintModifierType value in Enum.GetValues(typeof(BlueprintModifierType)))
        {
            if ((int)type == (int)value)
            {
                return true;
            }
        }
        return false;
    }


    private void CheckBlueprintsToImprove(int carId, List<NDataMarketItem> storageItems)
    {
        bool isModifyBlueprint = false;
        int plusPoints = 0;
        foreach (BlueprintModifierType value in Enum.GetValues(typeof(BlueprintModifierType)))
        {
            if ((int)selectedItem.InventoryItem.UpgradeBlueprintImprover.Type != (int)value)
            {
                continue;
            }
            plusPoints = (int)selectedItem.InventoryItem.UpgradeBlueprintImprover.Type - 1;
            isModifyBlueprint = true;
            break;
        }
        if (!isModifyBlueprint)
        {
            switch (selectedItem.InventoryItem.UpgradeBlueprintImprover.Type)
            {
            case UpgradeBlueprintImproverType.UPGRADE_1:
                plusPoints = 1;
                break;
            case UpgradeBlueprintImproverType.UPGRADE_2:
                plusPoints = 2;
                break;
            }
        }

        // If no blueprint fits, the matching "nothing to upgrade" or "nothing to modify" message
        // is shown. In modify mode at least one fitting blueprint must have more than one
        // parameter, which matches the fewer-than-two removal used elsewhere.
        List<NDataMarketItem> tempItems = BlueprintFilter.IsBlueprintsForMechanic(storageItems, plusPoints, carId);
        Context.BlueprintsToImprove = true;
        if (!tempItems.Any())
        {
            Context.NoBlueprintsToImprove = !isModifyBlueprint ? Localization.Get("labelNewMechanicNoBlueprintsToUpgrade") : Localization.Get("labelNewMechanicNoBlueprintsToModify");
            Context.BlueprintsToImprove = false;
        }
        else if (isModifyBlueprint && tempItems.Count(item => item.ParametersCount > 1) == 0)
        {
            Context.NoBlueprintsToImprove = Localization.Get("labelBP2Stats");
            Context.BlueprintsToImprove = false;
        }
    }


    private void OnStorageItemClicked(NDataMarketItem inventoryItem)
    {
        // A locked slot card buys a slot, or shows the premium shortfall when funds are too low. A
        // used slot card selects its item and clears its "new" mark. Empty slot cards do nothing.
        switch (inventoryItem.SlotType)
        {
            case ItemSlotType.LockedSlot:
                if (Settings.Profile.PremiumFunds >= inventorySlotPrice.PremiumAmount)
                {
                    ErrorHandler.Execute(ExecuteInventorySlotPurchase);
                }
                else
                {
                    UIRootManager.OpenView("View-NotEnoughPremium", delegate(ViewModelAbstract viewModel)
                    {
                        VMNotEnoughFunds ctx = viewModel as VMNotEnoughFunds;
                        // The shortfall is the slot price minus the current funds. For example, a
                        // price of 100 with 40 in funds shows 60.
                        var price = new Price()
                        {
                            PremiumAmount = inventorySlotPrice.PremiumAmount - Settings.Profile.PremiumFunds
                        };
                        ctx.InitNotEnoughPremiumContext(price, null, null);
                    });
                }
                break;
            case ItemSlotType.UsedSlot:
                selectedItem = inventoryItem;
                SetUsedSlotDetails(selectedItem, isUpdateNewItem: true);
                break;
        }
    }


    private void SetFilterParams(BlueprintFilter filter, int plusPoints)
    {
        // The filter is cleared first, so earlier settings do not carry over. After that it
        // matches only the car model, leaves out locked and mechanic-locked items, includes all
        // categories and keeps blueprints with the improver's plus points.
        filter.ClearFilter();
        filter.IsCarModelSelected = true;
        filter.IsCarClassTierSelected = false;
        filter.IsLockedItemsExcluded = true;
        filter.IsLockedItemsOnly = false;
        filter.IsMechanicLockedItemsExcluded = true;
        filter.AddAllCategories();
        filter.AddPlusPointToFilter(plusPoints);
    }


    private void OnItemSold(InventoryItem item)
    {
        // The sold item's blueprint is removed from the new-upgrades record. The screen then
        // switches to the sale view if the item is still listed, or to storage if it is not.
        Settings.Profile.NewUpgrades.WipeBlueprint(item);
        if (MarketManager.CheckIfItemOnSale(item.Id))
        {
            NewStorage.Sale();
        }
        else
        {
            NewStorage.Storage();
        }
    }
}
