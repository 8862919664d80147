/*
 * Market tab of the storage screen: it loads ads for the current car from a per-car cache or from
 * the server, narrows them to the active section and filter, and shows them as a selectable list.
 * Selecting an entry fills the shared context through the BaseTab helpers. Action1 buys the
 * selected entry and Action2 opens the seller's short profile. A purchase first checks free
 * inventory slots and premium funds, and may buy an extra slot as well. A successful or "already
 * sold" purchase removes the entry from both the full list and the filtered list, and selection
 * moves to a neighbouring entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using NDataProfileShort = NDataProfileShortContext;
using UnityEngine;

public class MarketTab : BaseTab
{
    [Inject]
    private ShortProfileManager shortProfileManager;

    /// <summary>
    /// Last entry the player clicked; buying and opening the seller profile both act on it, and
    /// both do nothing while it is null.
    /// </summary>
    private NDataMarketItem selectedItem;

    /// <summary>
    /// Full unfiltered ad list for the current car; the filtered lists shown on screen are derived
    /// from it.
    /// </summary>
    private List<MarketItem> marketItems;

    /// <summary>
    /// Loaded in Activate; DontHaveEmptySlots adds its premium amount to the item price, so
    /// Activate must run before a purchase.
    /// </summary>
    private Price inventorySlotPrice;

    /// <summary>
    /// Section the list is filtered by. It is changed by ApplySection, including the Blueprints
    /// fallback.
    /// </summary>
    private InventorySectionType section;

    /// <summary>
    /// True only while the Blueprints section is applied; only then is the user filter from
    /// MarketManager applied on top of the section filter.
    /// </summary>
    private bool activeFilter;

    public override void Init(VMNewStorage vm)
    {
        base.Init(vm);
        // Registers the Market filter set, which GetFilterForTab looks up later in ApplySection
        // and FilterItems.
        MarketManager.AddFilterToTab(InventoryTabType.Market);
    }

    public override void Activate()
    {
        base.Activate();
        var carInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        carInfo.SetCar(Settings.Profile.PlayerCars.CurrentCar);
        carInfo.SetButtonsJustBack(NewStorage);
        inventorySlotPrice = Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);
    }

    public override void Action1()
    {
        BuyItem();
    }

    public override void Action2()
    {
        ShowSellerShortProfile();
    }

    /// <summary>
    /// Consumables and boosters are turned off for this tab before the section is applied.
    /// </summary>
    public override void Section(InventorySectionType sectionType)
    {
        NewStorage.NDataNewStorage.IsConsumablesEnable = false;
        NewStorage.NDataNewStorage.IsBoosterEnable = false;

        ApplySection(sectionType);
    }

    protected override void ApplySection(InventorySectionType sectionType)
    {
        section = sectionType;

        // Boosters and Consumables have no market listing, so the storage falls back to
        // Blueprints. The field section follows the same fallback.
        if (sectionType.Equals(InventorySectionType.Boosters)
            || sectionType.Equals(InventorySectionType.Consumables))
        {
            NewStorage.CurrentSectionType = InventorySectionType.Blueprints;
            sectionType = InventorySectionType.Blueprints;
            section = sectionType;
        }

        NewStorage.CurrentTabType = InventoryTabType.Market;
        var carInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        // Only the Blueprints section has a user filter, so the filter button and its "not empty"
        // marker are both false in every other section.
        activeFilter = sectionType == InventorySectionType.Blueprints;
        carInfo.IsButtonFilterAvailableProperty.SetValue(activeFilter);
        carInfo.MarketFilterIsNotEmptyProperty.SetValue(activeFilter 
                                                        && MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[sectionType].HasFilters());
        GetMarketAds(false);
    }

    public override void Filter()
    {
        View.CloseAndOpenAnotherView<VMFilterMarket>();
    }

    /// <summary>
    /// A server request is made when the cache is expired, when it holds nothing, or when the
    /// caller forces one; otherwise the cached list is shown directly, with no loading state.
    /// </summary>
    public void GetMarketAds(bool forceServerItems)
    {
        long carId = Settings.Profile.PlayerCars.CurrentCar.Id;
        var marketItemsCache = MarketManager.GetMarketItemsFromCache(carId);
        bool cacheExpired = MarketManager.IsMarketItemsCacheExpired(carId);

        if (cacheExpired || marketItemsCache == null || forceServerItems)
        {
            Loading = true;
            // The ErrorHandler runs ExecuteGetMarketAds and supplies the failure callback that is
            // passed on to the client call.
            this.ErrorHandler.Execute(ExecuteGetMarketAds);
        }
        else
        {
            marketItems = marketItemsCache;
            UpdateMarketItemsInContext(marketItems);
        }
    }

    public void ShowSellerShortProfile()
    {
        if (selectedItem == null || selectedItem.MarketItem.UserId == 0)
        {
            return;
        }

        shortProfileManager.GetShortProfile(
            selectedItem.MarketItem.UserId,
            (profileId, shortProfile, isHidden, team) =>
            {
                // A null profile is treated as hidden: the context is marked locked and a ticker
                // message is shown instead of the popup.
                if (shortProfile == null)
                {
                    Context.IsProfileLockedProperty.SetValue(true);
                    var ticker = N2ORootContext.GetContext<NDataTicker>();
                    ticker.AddMessageTicker(Localization.Get("labelTickerProfileHidden"));
                    ticker.ShowNextTicker();
                    return;
                }

                NDataProfileShort.GetOrAdd().Init(
                    userId: profileId,
                    shortProfile: shortProfile,
                    playerName: selectedItem.MarketItem.Username,
                    isHiddenProfile: isHidden,
                    team: team);
                NDataProfileShort.GetOrAdd().IsShowRaceScreenBackgroundProperty.SetValue(false);
                UIRootManager.OpenView<ProfileShortPopupController>().Init(profileId, shortProfile, isHidden, team, selectedItem.MarketItem.Username);
            });
    }

    /// <summary>
    /// Applies the section filter first and then, only in the Blueprints section, the tab's user
    /// filter. A null input returns null.
    /// </summary>
    private List<MarketItem> FilterItems(List<MarketItem> items)
    {
        if (items == null)
        {
            return null;
        }

        List<MarketItem> blueprints = BlueprintFilter.FilterBySection(items, section).ToList();

        return activeFilter 
            ? MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[section].FilterItems(blueprints) 
            : blueprints;
    }

    /// <summary>
    /// Rebuilds the displayed list. The section enable flags are computed from the full list, while
    /// the rows come from filteredItems, which are recomputed when not supplied.
    /// previouslySelectedIndex is the position of a just-removed row.
    /// </summary>
    private void UpdateMarketItemsInContext(List<MarketItem> items,
        List<MarketItem> filteredItems = null, int previouslySelectedIndex = 0)
    {
        if (NewStorage.CurrentTabType == InventoryTabType.Market && NewStorage.NDataNewStorage != null)
        {
            NewStorage.NDataNewStorage.IsBlueprintsEnable = !BlueprintFilter.FilterBySection(items, InventorySectionType.Blueprints).IsEmpty();
            NewStorage.NDataNewStorage.IsUpgradesEnable = !BlueprintFilter.FilterBySection(items, InventorySectionType.Upgrades).IsEmpty();
            NewStorage.NDataNewStorage.IsReRollEnable = !BlueprintFilter.FilterBySection(items, InventorySectionType.ReRolls).IsEmpty();
        }

        if (filteredItems == null)
        {
            filteredItems = FilterItems(items);
        }

        // If the user filter hides everything, it is cleared and the list is filtered again, so
        // the player sees the section's items and not an empty list.
        if (filteredItems.Count == 0)
        {
            MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[section].ClearFilter();
            filteredItems = FilterItems(items);
            var carInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
            carInfo.MarketFilterIsNotEmptyProperty.SetValue(activeFilter
                && MarketManager.GetFilterForTab(NewStorage.CurrentTabType)[section].HasFilters());
        }

        Context.MarketItemList.Clear();

        var car = Settings.Profile.PlayerCars.CurrentCar.StockCar;

        foreach (var item in filteredItems)
        {
           var marketItem = new NDataMarketItem(
                    item,
                    ItemSlotType.UsedSlot,
                    item.InventoryItem,
                    car,
                    false,
                    0,
                    OnMarketItemClicked);

            Context.MarketItemList.Add(marketItem);
        }

        if (filteredItems.Count > 0)
        {
            // The row before the removed position is selected. Removing row 3 selects row 2, and
            // the default 0 or a not-found -1 clamps to row 0. The count check above keeps the
            // upper bound from becoming -1.
            int index = Mathf.Clamp(previouslySelectedIndex - 1, 0, Context.MarketItemList.ItemsCount - 1);
            var marketItem = Context.MarketItemList.GetItem(index);
            SetCurrent(marketItem);
            OnMarketItemClicked(marketItem);
        }
        else
        {
            Context.ShowSelectedProperty.SetValue(false);
            // With no rows left, the details panel is hidden and the first section that still has
            // items is applied.
            RestorePreviousSection();
        }
    }

    private void ExecuteGetMarketAds(Action<Exception> onFailure)
    {
        Loading = true;
        Client.MarketAds(
            Settings.Profile.PlayerCars.CurrentCar,
            lst =>
            {
                OnMarketAdsSuccess(lst);
                // Loading is cleared only on success, after the list has been cached and shown;
                // this happens even when the server returns a null list.
                Loading = false;
            },
            onFailure);
    }

    private void OnMarketAdsSuccess(List<MarketItem> marketItemsData)
    {
        marketItems = marketItemsData;

        // A null response is neither cached nor shown, so the old rows stay on screen.
        if (marketItems == null)
        {
            return;
        }

        long carId = Settings.Profile.PlayerCars.CurrentCar.Id;
        MarketManager.SetMarketItemsToCache(carId, marketItems);
        UpdateMarketItemsInContext(marketItems);
    }

    private void BuyItem()
    {
        if (selectedItem == null)
        {
            return;
        }

        // A clone is purchased, so the object held by the selected list entry is not the one
        // passed to the purchase calls.
        var itemToPurchase = selectedItem.MarketItem.Clone();

        int numberOfSalesItems = 0;
        var marketItemsOnSale = Settings.Profile.MarketItemsOnSale;
        if (marketItemsOnSale != null)
        {
            numberOfSalesItems = marketItemsOnSale.Count;
        }

        // Free slots are the available slots minus the items the player already has on sale. For
        // example, 5 slots with 5 listed items gives 0, which leads to the combined slot-and-item
        // purchase.
        int numberOfEmptySlots = Settings.Profile.InventorySlotsAvailable - numberOfSalesItems;
        if (numberOfEmptySlots == 0)
        {
            DontHaveEmptySlots(itemToPurchase);
        }
        else
        {
            HaveEmptySlot(itemToPurchase);
        }
    }

    private void DontHaveEmptySlots(MarketItem itemToPurchase)
    {
        // Both premium amounts are truncated to int and added: a slot costing 50 and an item
        // costing 120 give a total of 170.
        int totalPrice = (int)inventorySlotPrice.PremiumAmount + (int)itemToPurchase.Price.PremiumAmount;

        UIRootManager.OpenView("View-BuySlotPopup", viewModel =>
        {
            var buySlotViewModel = (VMBuySlotPopup)viewModel;

            buySlotViewModel.InitContext(Localization.Get("labelBuyInventorySlotAndMarketItem"),
                                                    totalPrice, () =>
            {
                // Funds are read when the popup is confirmed, not when it opens. With 100 premium
                // funds and a total of 170, the shortfall popup shows 70.
                if (totalPrice <= Settings.Profile.PremiumFunds)
                {
                    // The buy button stays disabled until OnPurchasedOk or OnItemAlreadySold turns
                    // it back on, which blocks a second purchase while one is pending.
                    Context.EnableBuyButtonProperty.SetValue(false);
                    MarketManager.MarketPurchase(
                        itemToPurchase, 
                        inventorySlotPrice, 
                        OnPurchasedOk, 
                        OnItemAlreadySold);
                }
                else
                {
                    UIRootManager.OpenView("View-NotEnoughPremium", viewModel2 =>
                    {
                        var notEnoughPremium = (VMNotEnoughFunds)viewModel2;
                        Price price = new Price();
                        price.PremiumAmount = totalPrice - Settings.Profile.PremiumFunds;
                        notEnoughPremium.InitNotEnoughPremiumContext(price);
                    });
                }
            });
        });
    }

    private void HaveEmptySlot(MarketItem itemToPurchase)
    {
        if (itemToPurchase.Price.PremiumAmount > Settings.Profile.PremiumFunds)
        {
            UIRootManager.OpenView("View-NotEnoughPremium", viewModel =>
            {
                var notEnoughPremium = (VMNotEnoughFunds)viewModel;
                Price price = new Price();
                price.PremiumAmount = itemToPurchase.Price.PremiumAmount - Settings.Profile.PremiumFunds;
                notEnoughPremium.InitNotEnoughPremiumContext(price);
            });
        }
        else
        {
            Context.EnableBuyButtonProperty.SetValue(false);

            MarketManager.MarketPurchase(
                itemToPurchase,
                null,
                OnPurchasedOk, 
                OnItemAlreadySold);
        }
    }
    
    private void OnPurchasedOk(MarketItem purchaseItem)
    {
        // The name is read before the entry is removed from the lists.
        string inventoryItemName = VMNewStorage.GetInventoryItemName(purchaseItem.InventoryItem);

        RemoveMarketItemFromList(purchaseItem);

        var ticker = N2ORootContext.GetContext<NDataTicker>();
        ticker.AddMessageTicker("labelItemBought".Localize(inventoryItemName));
        ticker.ShowNextTicker();
        Context.EnableBuyButtonProperty.SetValue(true);
    }

    private void OnItemAlreadySold(Exception exception, MarketItem purchaseItem)
    {
        // Only a ClientServerException, or a subclass of it, with the MARKET_ITEM_SOLD error
        // removes the entry. The buy button is re-enabled for every failure.
        if (typeof(ClientServerException).IsAssignableFrom(exception.GetType()))
        {
            var ex = (ClientServerException)exception;

            if (ex.Error == ResponseError.MARKET_ITEM_SOLD)
            {
                RemoveMarketItemFromList(purchaseItem);
                var ticker = N2ORootContext.GetContext<NDataTicker>();
                ticker.AddMessageTicker(Localization.Get("labelItemBeenSold"));
                ticker.ShowNextTicker();
            }
        }

        Context.EnableBuyButtonProperty.SetValue(true);
    }

    /// <summary>
    /// An entry is matched by inventory item id together with seller id. It is removed from a
    /// freshly filtered list, so that its position can drive the next selection, and from the full
    /// list.
    /// </summary>
    private void RemoveMarketItemFromList(MarketItem marketItem)
    {
        if (marketItems == null)
        {
            return;
        }

        var filteredItems = FilterItems(marketItems);

        int idx = filteredItems.FindIndex(item =>
        {
            return item.InventoryItem != null
                && marketItem.InventoryItem.Id == item.InventoryItem.Id
                && marketItem.UserId == item.UserId;
        });

        if (idx >= 0)
        {
            filteredItems.RemoveAt(idx);
        }

        int origIdx = marketItems.FindIndex(item =>
        {
            return item.InventoryItem != null 
                && marketItem.InventoryItem.Id == item.InventoryItem.Id
                && marketItem.UserId == item.UserId;
        });

        if (origIdx >= 0)
        {
            marketItems.RemoveAt(origIdx);
        }

        // Notifies MarketManager after the full list changes; the reason is not visible from here.
        MarketManager.UpdateAuctionItems();

        if (marketItems.Count == 0)
        {
            // Market items ended - have to fetch server again
            GetMarketAds(true);
        }
        else
        {
            // The filtered list with the entry removed is passed in, along with the removed
            // position, so the neighbouring row becomes selected.
            UpdateMarketItemsInContext(marketItems, filteredItems, idx);
        }
    }

    /// <summary>
    /// Entries without an inventory item are ignored and do not change the current selection.
    /// </summary>
    private void OnMarketItemClicked(NDataMarketItem item)
    {
        if (item.InventoryItem == null)
        {
            return;
        }

        selectedItem = item;
        SetCurrent(selectedItem);
        Context.ShowSelectedProperty.SetValue(true);

        bool isBlueprintImprover = false;

        // Only one of the two payload kinds is set per entry. Blueprints fill the icons and
        // parameters; improvers fill the improver fields instead.
        if (item.InventoryItem.__isset.upgradeBlueprint)
        {
            Context.PlusPoints = item.InventoryItem.UpgradeBlueprint.PlusPoints;
            var primaryAttribute = item.Car.Upgrades.GetUpgradeAssembly(item.InventoryItem.UpgradeBlueprint.Category).Primary;
            SetIcons(primaryAttribute);

            SetContextParams(item);
        }
        else if (item.InventoryItem.__isset.upgradeBlueprintImprover)
        {
            isBlueprintImprover = true;
            IsBlueprintImprover(item);
        }

        SetBaseParams(item, selectedItem.Car.BrandName, isBlueprintImprover);

        Context.MarketItemPriceProperty.SetValue(item.MarketItem.Price.PremiumAmount.ToString());
        Context.SellerNameProperty.SetValue(Localization.Get("labelSeller") + " " + item.MarketItem.Username);
        // The profile button is locked for entries with no seller id or a hidden profile, matching
        // the early return in ShowSellerShortProfile.
        Context.IsProfileLockedProperty.SetValue(item.MarketItem.UserId == 0 || item.MarketItem.HiddenProfile);
    }
}
