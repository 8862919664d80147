/*
 * Runs the storage screen for a car's upgrade items. It builds a VMStorageContext, makes it the
 * root context and handles the slot list's clicks and buttons. A click on a locked slot can lead
 * to a slot purchase through the client, and a click on a used or empty slot refreshes the
 * consumable counts or opens the market view. The install, sell and cancel buttons lead to the
 * upgrades screen, the sell view or a market recall. selectedItem and currentSellingItem keep the
 * item between a click and the later popup or server callbacks, and each server callback sets the
 * context as root again.
 */
using UnityEngine;
using Debug = UnityEngine.Debug;
using System;
using EVTELIX;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

public class VMStorage : VMHistoryAware {

    [Inject]
    private ErrorHandler errorHandler;
    [Inject]
    private MarketManager marketManager;
    [Inject]
    private Client client;
    
    /// <summary>
    /// Premium price of one extra storage slot, loaded in OnInitEvent. OnMarketItemClicked compares
    /// it with the player's premium funds, and ExecuteInventorySlotPurchase sends it with the
    /// purchase.
    /// </summary>
    private Price inventorySlotPrice;
    private VMStorageContext context;
    /// <summary>
    /// Item of the last slot click. The recall started by the cancel button acts on this item, not
    /// on the item the button passes.
    /// </summary>
    private VMStorageListItem selectedItem;
    /// <summary>
    /// Item handed to the sell view, kept so the view's hidden callback can check whether it has
    /// left the profile's inventory.
    /// </summary>
    private VMStorageListItem currentSellingItem;
    private Price marketRecallPrice;

    public void OnFailure() {
    }

    protected override void OnContextInitEvent() {
        // The recall price may be missing from settings, and the list then gets 0 as the recall
        // price of its used slots.
        marketRecallPrice = Settings.GetPrice(network_commonConstants.MARKET_RECALL_PRICE_ID);
        context = new VMStorageContext();
        context.SetStorageList(marketRecallPrice != null ? marketRecallPrice.PremiumAmount : 0, OnMarketItemClicked,
            OnInstallButtonClicked, OnSellButtonClicked, OnCancelButtonClicked);
        // Consumable counts are filled from the profile before the context becomes root.
        SetConsumablesCount();
        RootContext.SetContext(context);

        NDataTopCarInfo topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
        topCarInfo.SetCar(Settings.Profile.PlayerCars.CurrentCar);
        topCarInfo.SetButtonsJustBack(this);
        topCarInfo.IsButtonMarketAvailableProperty.SetValue(true, true);
    }
    
    protected override void OnInitEvent() {
        UIRootManager.OpenView<VMTopCarInfo>();
        inventorySlotPrice = Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);
    }
    
    protected override void OnMarketEvent() {
        View.CloseAndShowAnotherView<VMMarket>();
    }

    protected override void OnBackEvent() {
        View.CloseAndShowAnotherView<VMGarageMain>();
    }
    
    private void OnMarketItemClicked(VMStorageListItem inventoryItemData) {
        selectedItem = inventoryItemData;
        context.SetCurrent(selectedItem);
        
        if (selectedItem.SlotType == StorageSlotType.LockedSlot) {
            // If funds fall short, the popup shows the shortfall. Example: a slot price of 50
            // premium with 30 premium funds gives a price of 20.
            if (Settings.Profile.PremiumFunds >= inventorySlotPrice.PremiumAmount) {
                UIRootManager.OpenView("View-BuySlotPopup", viewModel => {
                    VMBuySlotPopup locked = (VMBuySlotPopup)viewModel;
                    locked.InitContext(Localization.Get("labelBuyStorageSlot"),inventorySlotPrice.PremiumAmount, () => {
                        // The purchase runs through the error handler, which supplies the
                        // onFailure callback used on a failed request.
                        errorHandler.Execute(ExecuteInventorySlotPurchase);
                    }, null);
                });
            } 
            else {
                UIRootManager.OpenView("View-NotEnoughPremium", viewModel => {
                    VMNotEnoughFunds notEnoughFunds = (VMNotEnoughFunds)viewModel;
                    Price price = new Price {
                        PremiumAmount = inventorySlotPrice.PremiumAmount - Settings.Profile.PremiumFunds
                    };
                    notEnoughFunds.InitNotEnoughPremiumContext(price, null, null);
                });
            }
        } else if(selectedItem.SlotType == StorageSlotType.UsedSlot || selectedItem.SlotType == StorageSlotType.EmptySlot) {
            // Counts are reset from the profile first, so a value written by an earlier click for
            // another item does not stay on screen.
            SetConsumablesCount();
            if(selectedItem.NeedConsumable) {
                // Each case writes to the property that SetConsumablesCount fills for the same
                // consumable. For example, BRAKES is sixth in its order and goes to Consumable6.
                switch((Consumable)selectedItem.ConsumableType) {
                    case Consumable.BRAKES:
                        context.Consumable6Property.SetValue(selectedItem.ConsumableCountStatus,true);
                        break;
                    case Consumable.FAIRING:
                        context.Consumable1Property.SetValue(selectedItem.ConsumableCountStatus, true);
                        break;
                    case Consumable.FORK:
                        context.Consumable2Property.SetValue(selectedItem.ConsumableCountStatus, true);
                        break;
                    case Consumable.FUEL_TANK:
                        context.Consumable3Property.SetValue(selectedItem.ConsumableCountStatus, true);
                        break;
                    case Consumable.HEADLIGHTS:
                        context.Consumable4Property.SetValue(selectedItem.ConsumableCountStatus, true);
                        break;
                    case Consumable.MUFFLER:
                        context.Consumable5Property.SetValue(selectedItem.ConsumableCountStatus, true);
                        break;
                    case Consumable.RW_MUFFLER:
                        context.Consumable7Property.SetValue(selectedItem.ConsumableCountStatus, true);
                        break;
                    case Consumable.TAILLIGHTS:
                        context.Consumable8Property.SetValue(selectedItem.ConsumableCountStatus, true);
                        break;
                }
            }

            // An empty slot also shows its consumable counts, then leaves for the market view.
            if (selectedItem.SlotType == StorageSlotType.EmptySlot) {
                View.CloseAndShowAnotherView<VMMarket>();
            }
        }
    }

    private void OnInstallButtonClicked(VMStorageListItem inventoryItemData) {
        if(inventoryItemData != null) {
            PlayerCar playerCar = Settings.Profile.PlayerCars.CurrentCar;
            // A blown engine stops the install before the car check.
            if (playerCar.EngineBlown)
            {
				UIRootManager.Alert("CAR_ENGINE_BLOWN");
                return;
            }
            Car car = playerCar.StockCar;
            // The item's car must be the current car's stock car. Otherwise the player gets an
            // alert and both cars are logged, with no install.
            if(car.Id != inventoryItemData.Car.Id) {
                UIRootManager.Alert("labelBlueprintNotSuitableForCar");
                Debug.LogWarning("\n!!!\nVMStorage:OnInstallButtonClicked => Wrong car.\n  Need: " + inventoryItemData.Car.Id +
                                 " - {" + inventoryItemData.Car.ModelName + "}[" +
                                 inventoryItemData.Car.Tier + "/" + inventoryItemData.Car.Class + "]\n    Have: " + car.Id +
                                 " - {" + car.ModelName + "}[" +
                                 car.Tier + "/" + car.Class + "]\n\n!!!\n");
            } else {
                // Category and blueprint id are read now and captured by the lambda, which opens
                // the upgrades screen with them once this screen has closed.
                UpgradeCategory upgradesCategory = inventoryItemData.InventoryItem.UpgradeBlueprint.Category;
                int selectedStorageBlueprint = inventoryItemData.InventoryItem.Id;
                CloseScreen(() => uiManager.Open<UpgradesScreenController>().Init(upgradesCategory, selectedStorageBlueprint));
            }
        }
    }

    private void OnSellButtonClicked(VMStorageListItem inventoryItemData) {
        // Cleared first, so a null item leaves no stale selling item behind.
        currentSellingItem = null;
        if (inventoryItemData != null) {

            currentSellingItem = inventoryItemData;
            // The sell view gets the item's inventory id through NDataSellingItem before it opens.
            NDataSellingItem.GetOrAdd().Init(currentSellingItem.InventoryItem.Id);

            // The callback runs when the sell view hides. An item placed on auction switches to
            // the auction view; any other case updates the list here.
            UIRootManager.OpenView<VMStorageSell>(onHidden:vm => {
                VMStorageSell vmStorageSell = (VMStorageSell)vm;

                if (vmStorageSell.ItemPlacedOnAuction) {
                    View.CloseAndShowAnotherView<VMAuction>();
                } else {
                    OnItemSelledOrMovedToAuction();
                }

            });
        }
    }

    private void OnCancelButtonClicked(VMStorageListItem inventoryItemData) {
        if(inventoryItemData != null) {
            RecallMarketItem();
        }
    }

    private void OnItemSelledOrMovedToAuction() {
        // If the profile still has an item with this id, it was neither sold nor moved, so the
        // list stays as it is.
        if(Settings.Profile.GetInventoryItem(currentSellingItem.InventoryItem.Id) != null) {
            currentSellingItem = null;
            return;
        }

        context.StorageSlotList.Remove(currentSellingItem);
        Car car = Settings.Profile.PlayerCars.CurrentCar.StockCar;
        // The new empty slot goes just before the last entry, which SetStorageList makes the
        // locked slot. Example: [Used, Empty, Locked] loses Used to become [Empty, Locked], and
        // the insert at index 1 gives [Empty, Empty, Locked].
        context.StorageSlotList.Insert(context.StorageSlotList.Count - 1, new VMStorageListItem(StorageSlotType.EmptySlot, null, car, false, 0, OnMarketItemClicked, OnInstallButtonClicked, OnSellButtonClicked, OnCancelButtonClicked));
    }

    private void SetConsumablesCount() {

        EZData.StringProperty[] consumables = {
                                                context.Consumable1Property,
                                                context.Consumable2Property,
                                                context.Consumable3Property,
                                                context.Consumable4Property,
                                                context.Consumable5Property,
                                                context.Consumable6Property,
                                                context.Consumable7Property,
                                                context.Consumable8Property
                                            };
        int i = 0;
        // The order of this array ties each consumable to a property: FAIRING to Consumable1, and
        // so on through TAILLIGHTS to Consumable8. Three forks in the profile show as "x 3" in
        // Consumable2.
        foreach (var consumable in new[] { Consumable.FAIRING, Consumable.FORK, Consumable.FUEL_TANK, Consumable.HEADLIGHTS, Consumable.MUFFLER, Consumable.BRAKES, Consumable.RW_MUFFLER, Consumable.TAILLIGHTS }) {
            consumables[i++].SetValue("x " + Settings.Profile.GetConsumable((Consumable) consumable),true);
        }
    }

    private void ExecuteInventorySlotPurchase(Action<Exception> onFailure) {

        // Buys exactly one slot at inventorySlotPrice. On error the context is restored before the
        // exception goes to onFailure.
        client.PurchaseSlots(1, inventorySlotPrice, null, OnInventorySlotPurchaseSuccess, exception => {
            OnInventorySlotPurchaseError();
            onFailure(exception);
        });
    }

    private void OnInventorySlotPurchaseSuccess() {
        Car car = Settings.Profile.PlayerCars.CurrentCar.StockCar;
        RootContext.SetContext(context);
        // The bought slot is added as an empty slot before the trailing locked slot, as in
        // OnItemSelledOrMovedToAuction.
        context.StorageSlotList.Insert(context.StorageSlotList.Count - 1, new VMStorageListItem(StorageSlotType.EmptySlot, null, car, false, 0, OnMarketItemClicked, OnInstallButtonClicked, OnSellButtonClicked, OnCancelButtonClicked));
    }

    private void OnInventorySlotPurchaseError() {
        RootContext.SetContext(context);
    }

    public void RecallMarketItem() {
        // Funds equal to the recall price are enough. Only a larger price opens the not-enough
        // popup with the shortfall.
        if (marketRecallPrice.PremiumAmount > Settings.Profile.PremiumFunds) {
            
            UIRootManager.OpenView("View-NotEnoughPremium", viewModel => {
                VMNotEnoughFunds notEnoughFunds = (VMNotEnoughFunds) viewModel;
                Price price = new Price();
                price.PremiumAmount = marketRecallPrice.PremiumAmount - Settings.Profile.PremiumFunds;

                // Both popup callbacks make this context root again.
                notEnoughFunds.InitNotEnoughPremiumContext(price, () => RootContext.SetContext(context),
                    () => RootContext.SetContext(context));
            });
        } else {
            errorHandler.Execute(ExecuteMarketItemRecall);
        }
    }

    private void ExecuteMarketItemRecall(Action<Exception> onFailure) {
        // The recall is sent for selectedItem at marketRecallPrice.
        client.MarketRecall(selectedItem.InventoryItem.Id, marketRecallPrice, OnMarketItemRecallSuccess, exception => {
            // A MARKET_ITEM_SOLD server error only shows a ticker message. All other failures go
            // to onFailure.
            if (exception is ClientServerException) {
                ClientServerException serverException = (ClientServerException) exception;
                if (serverException.Error == ResponseError.MARKET_ITEM_SOLD) {
                    NDataTicker.ShowMessage("labelItemBeenSold");
                } else {
                    onFailure(exception);
                }
            } else {
                onFailure(exception);
            }
            // The context is made root again after any failure.
            RootContext.SetContext(context);
        });
    }

    private void OnMarketItemRecallSuccess() {
        // Auction items are refreshed from settings before the slot is updated.
        marketManager.UpdateAuctionItems(Settings);
        RootContext.SetContext(context);
        // The recalled item is shown unlocked and available for auction again.
        selectedItem.LockedProperty.SetValue(false, true);
        selectedItem.AvailableForAuctionProperty.SetValue(true, true);
    }

}
