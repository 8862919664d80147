/*
 * Drives the blueprint market screen: it loads market items for the player's current car, shows
 * them filtered, fills a detail panel for the picked item, and buys items. Loading reads a per-car
 * cache held by marketManager and goes to the network through errorHandler only when that cache is
 * expired or empty. Network results are cached unfiltered and then filtered for display. A
 * purchase first checks free inventory slots and premium funds, then calls client.MarketPurchase.
 * A completed purchase, or a sold-out reply, removes the item from the shown list and from the
 * cache. The shared state is marketItems (the filtered list on screen), context (the bound UI
 * data) and selectedItem.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using UnityStandardAssets.ImageEffects;
using EVTELIX;

/// <summary>
/// Blueprint market ViewModel.
/// </summary>
public class VMMarket : VMHistoryAware
{
    [Inject] private ErrorHandler errorHandler;
    [Inject] private CarAssetManager carAssetManager;
    [Inject] private MarketManager marketManager;
    [Inject] private ShortProfileManager shortProfileManager;
    [Inject] private EVTELIX.Network.Client client;

    /// <summary>
    /// The filtered list currently on screen; RemoveMarketItemFromList edits it in place, while the
    /// unfiltered list lives in marketManager's cache.
    /// </summary>
    private List<EVTELIX.Network.Thrift.Model.MarketItem> marketItems;
    private VMMarketListContext context;

    /// <summary>
    /// Set only by OnMarketItemClicked and null until the first click; BuyMarketItem and
    /// ShowSellerShortProfile return early on null, but the purchase helpers read it without a
    /// check.
    /// </summary>
    private VMMarketItem selectedItem;

    /// <summary>Default constructor</summary>
    public VMMarket() : base()
    {
    }

    public void Auction()
    {
        View.CloseAndShowAnotherView<VMAuction>();
    }

    /// <summary>Change current view to Storage New</summary>
    public void StorageNew()
    {
        View.CloseAndShowAnotherView<VMStorageNew>();
    }

    public void OnFailure()
    {
    }

    #region IViewModelAbstract implementation

    protected override void OnContextInitEvent()
    {
        // GetMarketAds and every later handler write to this context, so it must exist before they
        // run.
        context = new VMMarketListContext();
        RootContext.SetContext(context);

        NDataTopCarInfo topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        topCarInfo.SetCar(Settings.Profile.PlayerCars.CurrentCar);
        topCarInfo.SetButtonsJustBack(this);

        topCarInfo.IsButtonFilterAvailableProperty.SetValue(true);
        // The filter button's "not empty" marker mirrors whether marketManager's filter currently
        // has any filters set.
        topCarInfo.MarketFilterIsNotEmptyProperty.SetValue(marketManager.MarketFilter.HasFilters());
    }

    protected override void OnInitEvent()
    {
        UIRootManager.OpenView<VMTopCarInfo>();

        UIRootManager.OpenView<VMStorageBackground>();
        GetMarketAds();
    }

    protected override void OnShownEvent()
    {
    }

    protected override void OnCloseEvent()
    {
        VMStorageBackground vmStorageBackground = UIRootManager.GetView<VMStorageBackground>();

        if (vmStorageBackground != null && vmStorageBackground.Shown)
        {
            vmStorageBackground.View.Close();
        }
    }

    protected override void OnCarsFilterEvent()
    {
        // The callback sets the static VMFilterMarket.ReturnTo to this type, so the filter screen
        // knows which view to go back to.
        View.CloseAndOpenAnotherView<VMFilterMarket>(vm => VMFilterMarket.ReturnTo = typeof(VMMarket));
    }

    #endregion

    /// <summary>
    /// From local cache or from network get list of market items and fill context
    /// </summary>
    public void GetMarketAds()
    {
        long selectedCarId = Settings.Profile.PlayerCars.CurrentCar.Id;
        List<EVTELIX.Network.Thrift.Model.MarketItem> unfiltredItems = marketManager.GetMarketItemsFromCache(selectedCarId);

        // The network is used when the cache for this car has expired or holds no items; for
        // example, an unexpired cache with 0 items still triggers a fetch.
        if (marketManager.IsMarketItemsCacheExpired(selectedCarId) || unfiltredItems.Count() == 0)
        {
            errorHandler.Execute(ExecuteGetMarketAds);
        }
        else
        {
            // Only the copy shown on screen is filtered; the cached list stays unfiltered, so a
            // changed filter can be applied again without a network call.
            marketItems = marketManager.MarketFilter.FilterItems(unfiltredItems);

            // A null filter result starts a network reload through errorHandler.
            if (marketItems == null)
            {
                errorHandler.Execute(ExecuteGetMarketAds);
            }

            // ListContents switches the list panel between the "Contents" and "LoadingInfo"
            // states; ExecuteGetMarketAds sets the loading state.
            context.ListContents = "Contents";
            UpdateMarketItemsInContext();
        }
    }

    /// <summary>
    /// Fills the list of market items in context.
    /// </summary>
    private void UpdateMarketItemsInContext()
    {
        context.SetMarketItemList(marketItems, OnMarketItemClicked);

        // When filtering leaves nothing, the no-blueprints alert opens; its callback clears the
        // market filter and navigates back.
        if (marketItems.Count <= 0)
		{
			UIRootManager.OpenView<VMNoBlueprintsAlert>(null, null, vm => {
					marketManager.MarketFilter.ClearFilter();
					OnBackEvent();
				});
		}
    }

    /// <summary>
    /// Asks from network a list of market items for the current car.
    /// </summary>
    public void ExecuteGetMarketAds(Action<System.Exception> onFailure)
    {
        // The loading state stays until the success callback switches back to "Contents"; the
        // error callback does not reset it.
        context.ListContents = "LoadingInfo";

        client.MarketAds(Settings.Profile.PlayerCars.CurrentCar, lst => {
                OnMarketAdsSuccess(lst);
                context.ListContents = "Contents";
            }, exception => {
                OnMarketAdsError();
                // The exception goes back to the onFailure callback that errorHandler.Execute
                // supplied, so the handler decides how to report it.
                onFailure(exception);
            });
    }

    public void OnMarketAdsError()
    {
    }

    /// <summary>
    /// Shows data, that was loaded from network and saves it to local cache.
    /// </summary>
    /// <param name="marketItemsData">Market item list data object.</param>
    public void OnMarketAdsSuccess(List<EVTELIX.Network.Thrift.Model.MarketItem> marketItemsData)
    {
        marketItems = marketItemsData;

        // A null response leaves marketItems null, and nothing is cached or shown.
        if (marketItems != null)
        {
            long carId = Settings.Profile.PlayerCars.CurrentCar.Id;
            // The full server list is cached before filtering, so GetMarketAds can later refilter
            // it from the cache.
            marketManager.SetMarketItemsToCache(carId, marketItems, true);

            marketItems = marketManager.MarketFilter.FilterItems(marketItems);
            UpdateMarketItemsInContext();
        }
    }

    /// <summary>
    /// Buys the market item.
    /// </summary>
    public void BuyMarketItem()
    {
        if (selectedItem == null)
        {
            return;
        }

        // Free slots are InventorySlotsAvailable minus the player's items already on sale. For
        // example, 5 slots and 5 items on sale give 0, so the buy-slot popup opens; 5 slots and 3
        // items on sale give 2, and the plain purchase path runs.
        int countItemsOnSale = 0;
        List<EVTELIX.Network.Thrift.Model.MarketItem> itemsOnSale = Settings.Profile.MarketItemsOnSale;

        if (itemsOnSale != null)
        {
            countItemsOnSale = itemsOnSale.Count;
        }

        if (Settings.Profile.InventorySlotsAvailable - countItemsOnSale == 0)
        {
            // The slot and the item are paid together in premium currency; for example, a slot at
            // 20 and an item at 50 give 70.
            int totalPrice = selectedItem.InventorySlotPrice.PremiumAmount + selectedItem.Price.PremiumAmount;
            UIRootManager.OpenView("View-BuySlotPopup", viewModel => {
                    VMBuySlotPopup vm = (VMBuySlotPopup)viewModel;

                    vm.InitContext(Localization.Get("labelBuyInventorySlotAndMarketItem"), totalPrice, () => {
                            // Funds are checked only when the popup's confirm callback runs. For
                            // example, with a total of 70 and 45 funds, the not-enough-premium
                            // view is shown with a shortfall of 25.
                            if(totalPrice <= Settings.Profile.PremiumFunds)
                            {
                                errorHandler.Execute(ExecuteMarketItemPurchaseWithSlot);
                            }
                            else
                            {   
                                UIRootManager.OpenView("View-NotEnoughPremium", viewModel2 => {
                                    VMNotEnoughFunds vm1 = (VMNotEnoughFunds)viewModel2;
                                    EVTELIX.Network.Thrift.Model.Price totalPriceView = new EVTELIX.Network.Thrift.Model.Price();
                                    totalPriceView.PremiumAmount = totalPrice - Settings.Profile.PremiumFunds;

                                    vm1.InitNotEnoughPremiumContext(totalPriceView);
                                });
                            }
                        }, null);
                });
        }
        else
        {
            // When a slot is free, only the item price counts; for example, a price of 30 with 10
            // funds shows a shortfall of 20, and otherwise the purchase runs.
            if(selectedItem.Price.PremiumAmount > Settings.Profile.PremiumFunds)
            {
            	UIRootManager.OpenView("View-NotEnoughPremium", viewModel => {
            		VMNotEnoughFunds vm1 = (VMNotEnoughFunds)viewModel;
            		EVTELIX.Network.Thrift.Model.Price totalPriceView = new EVTELIX.Network.Thrift.Model.Price();
            		totalPriceView.PremiumAmount = selectedItem.Price.PremiumAmount - Settings.Profile.PremiumFunds;

            		vm1.InitNotEnoughPremiumContext(totalPriceView);
            	});
            }
            else
            {
            	errorHandler.Execute(ExecuteMarketItemPurchase);
            }
        }
    }

    /// <summary>Execute item purchase and free slot for this item</summary>
    /// <param name="onFailure">Failure</param>
    private void ExecuteMarketItemPurchaseWithSlot(Action<System.Exception> onFailure)
    {
        // Passing the slot price asks the server to buy the inventory slot in the same request as
        // the item.
        MarketPurchase(onFailure, selectedItem.InventorySlotPrice);
    }

    /// <summary>Execute item purchase</summary>
    /// <param name="onFailure">Failure</param>
    private void ExecuteMarketItemPurchase(Action<System.Exception> onFailure)
    {
        // A null slot price means the item alone is bought.
        MarketPurchase(onFailure, null);
    }

    /// <summary>Execute item purchase</summary>
    /// <param name="onFailure">Failure</param>
    /// <param name="slotPrice">Slot price</param>
    private void MarketPurchase(Action<System.Exception> onFailure, EVTELIX.Network.Thrift.Model.Price slotPrice)
    {
        // The buy button stays disabled while the request is pending, so it cannot be pressed
        // twice; both callbacks turn it back on.
        context.EnableBuyButtonProperty.SetValue(false);

        // The id and name are captured before the async call, because RemoveMarketItemFromList
        // selects another item and so replaces selectedItem before the ticker text is built.
        int itemId = selectedItem.marketItem.InventoryItem.Id;
        // The localization key is "Upgrade_" + category + "_" + unit, the same key
        // OnMarketItemClicked uses for the node name.
        string itemName = Localization.Get("Upgrade_" +  selectedItem.marketItem.InventoryItem.UpgradeBlueprint.Category + "_" +  selectedItem.marketItem.InventoryItem.UpgradeBlueprint.Unit);

        client.MarketPurchase(selectedItem.marketItem, slotPrice, () => {
                RemoveMarketItemFromList(itemId);

                NDataTicker ticker = N2ORootContext.GetContext<NDataTicker>();
                // "{1}" in the localized text is replaced with the item name, and the ticker is
                // shown only when AddMessageTicker returns true.
                if (ticker.AddMessageTicker(Localization.Get("labelItemBought").Replace("{1}", itemName)))
                {
                    ticker.ShowNextTicker();
                }

                context.EnableBuyButtonProperty.SetValue(true);
            }, exception => {
                // Only a ClientServerException, or a subclass of it, takes this branch.
                if(exception is ClientServerException)
                {
                    ClientServerException clientServerException = (ClientServerException)exception;

                    // An item sold to someone else is handled here rather than reported as a
                    // failure: it is removed locally and a ticker message is shown. Every other
                    // error goes to onFailure.
                    if(clientServerException.Error == EVTELIX.Network.Thrift.Model.ResponseError.MARKET_ITEM_SOLD)
                    {
                        RemoveMarketItemFromList(itemId);

                        NDataTicker ticker = N2ORootContext.GetContext<NDataTicker>();
                        if (ticker.AddMessageTicker(Localization.Get("labelItemBeenSold")))
                        {
                            ticker.ShowNextTicker();
                        }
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

                context.EnableBuyButtonProperty.SetValue(true);
            });
    }

    /// <summary>
    /// Shows the seller's short profile.
    /// </summary>
    public void ShowSellerShortProfile()
    {
        // A UserId of 0 means there is no seller profile to fetch; OnMarketItemClicked marks such
        // profiles as locked too.
        if (selectedItem == null || selectedItem.marketItem.UserId == 0)
        {
            return;
        }

        shortProfileManager.GetShortProfile(selectedItem.marketItem.UserId, (profileId, shortProfile, isHidden, team) => {
                // A null short profile is treated as hidden: the lock flag is set and a ticker
                // message is shown. Otherwise the short-profile context is filled and the popup
                // opens with the same data.
                if (shortProfile == null)
                {
                    context.IsProfileLockedProperty.SetValue(true);
                    NDataTicker.ShowMessage("labelTickerProfileHidden");
                }
                else
                {
                    NDataProfileShortContext.GetOrAdd().Init(profileId, shortProfile, selectedItem.marketItem.Username, isHidden, team);
                    NDataProfileShortContext.GetOrAdd().IsShowRaceScreenBackgroundProperty.SetValue(false);
                    UIRootManager.OpenView<ProfileShortPopupController>().Init(profileId, shortProfile, isHidden, team, selectedItem.marketItem.Username);
                }
            });
    }

    /// <summary>Removes market item from list and cache</summary>
    /// <param name="itemId">Item id</param>
    private void RemoveMarketItemFromList(int itemId)
    {
        // Removal runs in this order: the filtered list, the bound UI list, reselecting the first
        // item, the auction items, then the cached unfiltered list, which is either reloaded or
        // written back.
        if(marketItems != null)
        {
            EVTELIX.Network.Thrift.Model.MarketItem removedMarketItem = marketItems.Find(item => item.InventoryItem.Id == itemId);
            if(removedMarketItem != null)
            {
                marketItems.Remove(removedMarketItem);
            }

            // The UI row is found by matching its Id against the inventory item id captured by the
            // purchase.
            context.MarketItemList.Remove(LinqHelper.FindIndex(context.MarketItemList.Items, vm => vm.Id == itemId));

            // The first remaining row becomes current; OnMarketItemClicked also replaces
            // selectedItem and refills the detail panel.
            if(marketItems.Count != 0)
            {
                VMMarketItem firstItem = context.MarketItemList.GetItem(0);
                context.SetCurrent(firstItem);
                OnMarketItemClicked(firstItem);
            }
            else
            {
                context.ShowSelectedProperty.SetValue(false);
            }

            marketManager.UpdateAuctionItems(Settings);

            long carId = Settings.Profile.PlayerCars.CurrentCar.Id;
            List<EVTELIX.Network.Thrift.Model.MarketItem> unfiltredItems = marketManager.GetMarketItemsFromCache(carId);
            // If the id is not in the cache, Find returns null and List.Remove returns false,
            // leaving the list unchanged.
            unfiltredItems.Remove(unfiltredItems.Find(item => item.InventoryItem.Id == itemId));

            // Once the last shown item is gone, the filter is cleared and GetMarketAds reloads the
            // list, either from the cache or from the network.
            if(marketItems.Count == 0)
            {
                marketManager.MarketFilter.ClearFilter();
                GetMarketAds();
            }
            else
            {
                // Otherwise the trimmed unfiltered list is written back to the cache for this car.
                marketManager.SetMarketItemsToCache(carId, unfiltredItems, false);
            }
        }
    }

    /// <summary>
    /// Triggers by clicking on item in market items list.
    /// Initiate selected market item and fill context.
    /// </summary>
    /// <param name="marketItemData">Market item data.</param>
    private void OnMarketItemClicked(VMMarketItem marketItemData)
    {
        selectedItem = marketItemData;
        context.SetCurrent(selectedItem);
        context.ShowSelectedProperty.SetValue(true);

        // The three plus-point indicators are all cleared, then the first PlusPoints of them are
        // lit. For example, PlusPoints 2 lights gfx[0] and gfx[1] and leaves gfx[2] off. The loop
        // indexes gfx directly, so PlusPoints must stay within 0 to 3.
        EZData.BoolProperty[] gfx = new EZData.BoolProperty[3];

        gfx[0] = context.PlusPoint1Property;
        gfx[1] = context.PlusPoint2Property;
        gfx[2] = context.PlusPoint3Property;

        foreach (var item in gfx)
        {
            item.SetValue(false);
        }

        for (int i = 0; i < marketItemData.marketItem.InventoryItem.UpgradeBlueprint.PlusPoints; i++)
        {
            gfx[i].SetValue(true);
        }

        // The car's upgrade assembly for the blueprint's category supplies the primary attribute
        // that picks the producer icon. Several attributes share an icon, and an attribute not
        // listed leaves the previous icon flags unchanged.
        EVTELIX.Network.Thrift.Model.UpgradeAttribute primaryAttr = EVTELIX.Upgrades.GetUpgradeAssembly(marketItemData.Car.Upgrades, marketItemData.marketItem.InventoryItem.UpgradeBlueprint.Category).Primary;
        switch (primaryAttr)
        {
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.POWER:
            SetProducerIcon(tokyo: true);
            break;
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.WEIGHT:
            SetProducerIcon(tokyo: true);
            break;
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.GRIP:
            SetProducerIcon(sca: true);
            break;
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.DURABILITY:
            SetProducerIcon(ep: true);
            break;
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.TORQUE:
            SetProducerIcon(antrieb: true);
            break;
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_TORQUE:
            SetProducerIcon(carbon: true);
            break;
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_DURATION:
            SetProducerIcon(carbon: true);
            break;
        case EVTELIX.Network.Thrift.Model.UpgradeAttribute.SHIFT_TIME:
            SetProducerIcon(tokyo: true);
            break;
        default : break;
        }

        context.BlueprintCategoryProperty.SetValue((int)marketItemData.marketItem.InventoryItem.UpgradeBlueprint.Category);

        context.CarNameProperty.SetValue(marketItemData.Car.ModelName);
        context.NodeNameProperty.SetValue(Localization.Get("Upgrade_" +  marketItemData.marketItem.InventoryItem.UpgradeBlueprint.Category + "_" +  marketItemData.marketItem.InventoryItem.UpgradeBlueprint.Unit).ToUpper());
        context.MarketItemPriceProperty.SetValue(marketItemData.marketItem.Price.PremiumAmount.ToString());
        context.PriceFundsProperty.SetValue(marketItemData.PriceFunds);
        context.NeedConsumableProperty.SetValue(marketItemData.NeedConsumable);
        context.NeedConsumableIconProperty.SetValue(marketItemData.NeedConsumableIcon);
        context.NeedConsumableCountStringProperty.SetValue(marketItemData.NeedConsumableCountString);
        context.ParametersCountProperty.SetValue(marketItemData.ParametersCount);
        context.BlueprintIconProperty.SetValue(marketItemData.BlueprintIcon);
        context.BlueprintTypeProperty.SetValue(marketItemData.BlueprintType);
        // The background name is built from the plus-point count; for example, 2 gives
        // "bg_big_node_2".
        context.GridPatternProperty.SetValue("bg_big_node_" + marketItemData.marketItem.InventoryItem.UpgradeBlueprint.PlusPoints);

        context.Param1NameProperty.SetValue(marketItemData.Param1Name);
        context.Param1ValueStringProperty.SetValue(marketItemData.Param1ValueString);
        context.Param1AffectProperty.SetValue(marketItemData.Param1Affect);
        context.Param1AffectShortProperty.SetValue(marketItemData.Param1AffectShort);
        context.Param1ValueWhiteProperty.SetValue(marketItemData.Param1ValueWhite);
        context.Param1ValueColoredProperty.SetValue(marketItemData.Param1ValueColored);
        context.Param1PositiveProperty.SetValue(marketItemData.Param1Positive);
        context.Param1SignProperty.SetValue(marketItemData.Param1Sign);

        context.Param2NameProperty.SetValue(marketItemData.Param2Name);
        context.Param2ValueStringProperty.SetValue(marketItemData.Param2ValueString);
        context.Param2AffectProperty.SetValue(marketItemData.Param2Affect);
        context.Param2AffectShortProperty.SetValue(marketItemData.Param2AffectShort);
        context.Param2ValueWhiteProperty.SetValue(marketItemData.Param2ValueWhite);
        context.Param2ValueColoredProperty.SetValue(marketItemData.Param2ValueColored);
        context.Param2PositiveProperty.SetValue(marketItemData.Param2Positive);
        context.Param2SignProperty.SetValue(marketItemData.Param2Sign);

        context.Param3NameProperty.SetValue(marketItemData.Param3Name);
        context.Param3ValueStringProperty.SetValue(marketItemData.Param3ValueString);
        context.Param3AffectProperty.SetValue(marketItemData.Param3Affect);
        context.Param3AffectShortProperty.SetValue(marketItemData.Param3AffectShort);
        context.Param3ValueWhiteProperty.SetValue(marketItemData.Param3ValueWhite);
        context.Param3ValueColoredProperty.SetValue(marketItemData.Param3ValueColored);
        context.Param3PositiveProperty.SetValue(marketItemData.Param3Positive);
        context.Param3SignProperty.SetValue(marketItemData.Param3Sign);

        context.SellerNameProperty.SetValue(Localization.Get("labelSeller") + " "+marketItemData.marketItem.Username);

        // The brand texture is replaced only when a logo is found; otherwise the previous texture
        // stays bound.
        Texture2D brand = carAssetManager.GetBrandLogo(selectedItem.Car.BrandName);
        if (brand != null)
        {
            context.BrandTextureProperty.SetValue(brand);
        }

        // The seller profile is locked when there is no seller id or when the seller hid the
        // profile.
        context.IsProfileLockedProperty.SetValue(selectedItem.marketItem.UserId == 0 || selectedItem.marketItem.HiddenProfile);
    }

    /// <summary>
    /// Set the producer icon for current blueprint - tokyo, carbon etc
    /// </summary>
    private void SetProducerIcon (bool antrieb = false, bool ep = false, bool dec = false, bool gt = false, bool sca = false, bool tokyo = false, bool carbon = false)
    {
        // Every flag is written on each call, so only the flags passed as true end up set and all
        // the others are cleared.
        context.AntriebProperty.SetValue(antrieb);
        context.DecProperty.SetValue(dec);
        context.GtProperty.SetValue(gt);
        context.ScaProperty.SetValue(sca);
        context.TokyoProperty.SetValue(tokyo);
        context.EpProperty.SetValue(ep);
        context.CarbonProperty.SetValue(carbon);
    }
}
