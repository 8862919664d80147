/*
 * Drives the auction screen, where the player picks entries from a market list and then buys a
 * locked slot, lists a blueprint in an empty slot, or views and recalls an item on sale.
 * OnContextInitEvent builds the list context and makes it the root. Each list click goes through
 * OnMarketItemClicked, which stores selectedItem, and BuyMarketSlot and RecallMarketItem both read
 * that item. Server calls run through errorHandler.Execute, which supplies an onFailure callback.
 * While a recall runs, the recallInProgress flag blocks clicks, back navigation, purchases and
 * further recalls until UpdateMarketListItems or the not-enough-premium view's last callback
 * clears it.
 */
using System;
using System.Linq;

using UnityEngine;

using EVTELIX;
using Car = EVTELIX.Cars.Car;
using Upgrades = EVTELIX.Upgrades;
using EVTELIX.Network;
using EVTELIX.Network.Thrift;
using EVTELIX.Network.Thrift.Model;

using EZData;


public class VMAuction: VMHistoryAware
{
    [Inject]
    private ErrorHandler errorHandler;
    [Inject]
    private MarketManager marketManager;
    [Inject]
    private CarAssetManager carAssetManager;
    [Inject]
    private Client client;

    /// <summary>
    /// The list context that this view model installs as root, and re-installs after every popup or
    /// server round trip so the screen returns to the list.
    /// </summary>
    private VMAuctionListContext context;
    /// <summary>
    /// The last clicked list entry, or a slot entry swapped in for it. It is null until the first
    /// click, so BuyMarketSlot and RecallMarketItem do nothing before then.
    /// </summary>
    private VMAuctionItem selectedItem;
    /// <summary>
    /// Read once when the context initializes. The same price is used for the funds check, the
    /// recall request and the displayed RecallPriceProperty.
    /// </summary>
    private Price marketRecallPrice;
    /// <summary>
    /// True from the start of a recall attempt until the list refresh or the shortfall view's last
    /// callback resets it. Every public action and list click returns early while it is set.
    /// </summary>
    private bool recallInProgress;

    protected override void OnContextInitEvent()
    {
        context = new VMAuctionListContext();
        RootContext.SetContext(context);

        marketRecallPrice = Settings.GetPrice(network_commonConstants.MARKET_RECALL_PRICE_ID);
        // ListContents switches to "LoadingInfo" while the list is built and back to "Contents"
        // afterwards.
        context.ListContents = "LoadingInfo";
        context.SetMarketItemList(OnMarketItemClicked);
        context.ListContents = "Contents";

        // Shows the player's current car in the top info panel, with only a back button bound to
        // this view model.
        NDataTopCarInfo dataTopCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();

        dataTopCarInfo.SetCar(Settings.Profile.PlayerCars.CurrentCar);
        dataTopCarInfo.SetButtonsJustBack(this);
    }

    protected override void OnInitEvent()
    {
        UIRootManager.OpenView<VMTopCarInfo>();
    }

    /// <summary>
    /// Goes through OnBackEvent, so it is subject to the same recall guard.
    /// </summary>
    public void OnMarket()
    {
        if (recallInProgress)
        {
            return;
        }

        OnBackEvent();
    }

    /// <summary>
    /// Back navigation is ignored while a recall request is pending.
    /// </summary>
    protected override void OnBackEvent()
    {
        if (recallInProgress)
        {
            return;
        }

        base.OnBackEvent();
    }

    /// <summary>
    /// Compares the selected slot's premium price with the player's premium funds. If the funds
    /// fall short, it opens a popup showing the missing amount. Otherwise it opens a confirmation
    /// popup whose accept action starts the purchase.
    /// </summary>
    public void BuyMarketSlot()
    {
        if (recallInProgress)
        {
            return;
        }

        if (selectedItem == null)
        {
            return;
        }

        if (selectedItem.MarketSlotPrice.PremiumAmount > Settings.Profile.PremiumFunds)
        {
            UIRootManager.OpenView("View-NotEnoughPremium",
                                   (ViewModelAbstract viewModel) =>
                                   {
                                       VMNotEnoughFunds vm = (VMNotEnoughFunds)viewModel;
                                       Price price = new Price();

                                       // The shortfall shown is the price minus the funds. For
                                       // example, a 50 premium slot with 30 premium funds shows
                                       // 20.
                                       price.PremiumAmount = selectedItem.MarketSlotPrice.PremiumAmount - Settings.Profile.PremiumFunds;

                                       vm.InitNotEnoughPremiumContext(price,
                                                                      delegate
                                                                      {
                                                                          // Both callbacks of the shortfall view return the
                                                                          // screen to the auction list.
                                                                          RootContext.SetContext(context);
                                                                      },
                                                                      delegate
                                                                      {
                                                                          RootContext.SetContext(context);
                                                                      });
                                   },
                                   null,
                                   null);
        }
        else
        {
            UIRootManager.OpenView("View-BuySlotPopup",
                                   (ViewModelAbstract viewModel) =>
                                   {
                                       VMBuySlotPopup vmBuySlotPopup = (VMBuySlotPopup)viewModel;

                                       vmBuySlotPopup.InitContext(Localization.Get("labelBuyMarketSlot"),
                                                                  selectedItem.MarketSlotPrice.PremiumAmount,
                                                                  delegate
                                                                  {
                                                                      // The purchase starts only when the player confirms.
                                                                      // errorHandler supplies the onFailure callback.
                                                                      errorHandler.Execute(ExecuteMarketSlotPurchase);
                                                                  },
                                                                  null);
                                   },
                                   null,
                                   null);
        }
    }

    /// <summary>
    /// Sends the selected slot's price to the server. selectedItem is read when the request starts,
    /// not when the popup opened. On error it restores the list first and then hands the exception
    /// to onFailure.
    /// </summary>
    void ExecuteMarketSlotPurchase(Action<Exception> onFailure)
    {
        client.MarketPurchaseSlot(selectedItem.MarketSlotPrice,
                                  OnMarketSlotPurchaseSuccess,
                                  delegate(Exception exception)
                                  {
                                      OnMarketSlotPurchaseError();
                                      onFailure(exception);
                                  });
    }

    /// <summary>
    /// Records the new slot in the market manager and refreshes the auction items from Settings. It
    /// then rebuilds the visible list so the bought slot shows, and makes the list the root again.
    /// </summary>
    void OnMarketSlotPurchaseSuccess()
    {
        marketManager.AddMarketSlot();
        marketManager.UpdateAuctionItems(Settings);

        context.SetMarketItemList(OnMarketItemClicked);

        RootContext.SetContext(context);
    }

    void OnMarketSlotPurchaseError()
    {
        RootContext.SetContext(context);
    }

    /// <summary>
    /// Starts a recall of the selected sale item when the player can pay the recall price, and
    /// shows the shortfall otherwise.
    /// </summary>
    public void RecallMarketItem()
    {
        if (recallInProgress)
        {
            return;
        }

        if (selectedItem == null)
        {
            return;
        }

        // The flag is set before the funds check, so the shortfall path also blocks the screen
        // until that view's last callback runs.
        recallInProgress = true;

        if (marketRecallPrice.PremiumAmount > Settings.Profile.PremiumFunds)
        {
            UIRootManager.OpenView("View-NotEnoughPremium",
                                   (ViewModelAbstract viewModel) =>
                                   {
                                       VMNotEnoughFunds vm = (VMNotEnoughFunds)viewModel;
                                       Price price = new Price();

                                       // For example, a recall price of 10 with 4 premium funds
                                       // shows a shortfall of 6.
                                       price.PremiumAmount = marketRecallPrice.PremiumAmount - Settings.Profile.PremiumFunds;

                                       vm.InitNotEnoughPremiumContext(price,
                                                                      delegate
                                                                      {
                                                                          RootContext.SetContext(context);
                                                                      },
                                                                      delegate
                                                                      {
                                                                          RootContext.SetContext(context);
                                                                      });
                                   },
                                   null,
                                   delegate(ViewModelAbstract vm)
                                   {
                                       // The shortfall path ends here and never reaches
                                       // UpdateMarketListItems, so the flag is cleared in this
                                       // callback.
                                       recallInProgress = false;
                                   });
        }
        else
        {
            errorHandler.Execute(ExecuteMarketItemRecall);
        }
    }

    /// <summary>
    /// Asks the server to recall the selected item's inventory entry at marketRecallPrice. A
    /// MARKET_ITEM_SOLD error only shows a ticker message and is not passed to onFailure. Every
    /// other failure is forwarded. On every failure the list is still refreshed, which also clears
    /// the recall flag.
    /// </summary>
    void ExecuteMarketItemRecall(Action<Exception> onFailure)
    {
        client.MarketRecall(selectedItem.InventoryItem.Id,
                            marketRecallPrice,
                            OnMarketItemRecallSuccess,
                            delegate(Exception exception)
                            {
                                // Only a ClientServerException, or a subclass of it, takes
                                // this branch.
                                if (exception is ClientServerException)
                                {
                                    ClientServerException clientServerException = (ClientServerException)exception;

                                    if (clientServerException.Error == ResponseError.MARKET_ITEM_SOLD)
                                    {
                                        NDataTicker.ShowMessage("labelItemBeenSold");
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

                                UpdateMarketListItems();
                            });
    }

    void OnMarketItemRecallSuccess()
    {
        UpdateMarketListItems();
    }

    /// <summary>
    /// Refreshes the auction items from Settings, rebuilds the list and restores it as root. The
    /// recall flag is cleared last, after the refreshed list is in place.
    /// </summary>
    void UpdateMarketListItems()
    {
        marketManager.UpdateAuctionItems(Settings);

        context.SetMarketItemList(OnMarketItemClicked);
        RootContext.SetContext(context);

        recallInProgress = false;
    }

    /// <summary>
    /// Ignored during a recall. For a locked slot it opens the purchase flow and then still runs
    /// the rest of the method. Because a locked item is neither an empty slot nor a sale item, only
    /// the selection and the hidden-details state apply to it, unless the slot swap below replaces
    /// it.
    /// </summary>
    void OnMarketItemClicked(VMAuctionItem marketItemData)
    {
        if (recallInProgress)
        {
            return;
        }

        selectedItem = marketItemData;

        if (selectedItem.Type == AuctionItemType.LockedItem)
        {
            BuyMarketSlot();
        }

        // True only when the market manager holds both a chosen auction slot and an inventory item
        // to sell.
        bool isOpenAfterBuy = marketManager.SelectedAuctionSlot != Guid.Empty && marketManager.SelectedInventoryItemToSell != null;

        if (isOpenAfterBuy)
        {
            // select slot item
            selectedItem = context.MarketItemList.Items.First(item => item.ItemGuid == marketManager.SelectedAuctionSlot);
        }

        context.SetCurrent(selectedItem);
        // The details panel is visible only for sale items.
        context.ShowSelectedProperty.SetValue(selectedItem.Type == AuctionItemType.SaleItem);

        if (selectedItem.Type == AuctionItemType.EmptySlotItem)
        {
            int availableBlueprints = 0;

            var inventoryItems = Settings.Profile.InventoryItems;
            if (inventoryItems != null)
            {
                // Counts inventory items whose upgradeBlueprint field is set. A null inventory
                // counts as zero.
                availableBlueprints = inventoryItems.Where(item => item.__isset.upgradeBlueprint).Count();
            }

            if (availableBlueprints > 0)
            {
                // Stores the slot's guid before switching to the inventory list, so the
                // isOpenAfterBuy check can later find this slot again.
                marketManager.SelectedAuctionSlot = selectedItem.ItemGuid;
                View.CloseAndShowAnotherView<VMInventoryList>();
            }
            else
            {
                // alert empty inventory
                UIRootManager.Alert("labelNoBlueprintsForAuction");
            }
        }
        else if (selectedItem.Type == AuctionItemType.SaleItem)
        {
            // All three plus-point flags are cleared, and then the first PlusPoints of them are
            // set. For example, a value of 2 lights the first two and leaves the third off.
            BoolProperty[] plusPoints = new[] { context.PlusPoint1Property, context.PlusPoint2Property, context.PlusPoint3Property };

            foreach (BoolProperty plusPoint in plusPoints)
            {
                plusPoint.SetValue(false);
            }

            if (selectedItem.InventoryItem != null)
            {
                for (int i = 0; i < selectedItem.InventoryItem.UpgradeBlueprint.PlusPoints; i++)
                {
                    plusPoints[i].SetValue(true);
                }
            }

            context.MarketItemPriceProperty.SetValue(selectedItem.CurrentAuctionPrice.ToString());

            // An empty producer icon leaves the property at whatever value it already had.
            if (!string.IsNullOrEmpty(selectedItem.ProducerIcon))
            {
                context.ProducerIconProperty.SetValue(selectedItem.ProducerIcon);
            }

         if (selectedItem.InventoryItem != null)
         {
            context.CarNameProperty.SetValue(selectedItem.Car.ModelName);
            // Builds the localization key from the blueprint's category and unit, for example
            // "Upgrade_" + Category + "_" + Unit, and shows the result uppercased.
            context.NodeNameProperty.SetValue(Localization.Get("Upgrade_" + selectedItem.InventoryItem.UpgradeBlueprint.Category + "_" + selectedItem.InventoryItem.UpgradeBlueprint.Unit).ToUpper());
         }

         // The primary attribute of the car's upgrade assembly for the blueprint's category picks
         // which producer flag is lit. Attributes not listed in the switch leave the producer
         // flags unchanged.
         var isDef = Upgrades.GetUpgradeAssembly(selectedItem.Car.Upgrades, selectedItem.InventoryItem.UpgradeBlueprint.Category).Primary;
         switch (isDef)
         {
            case UpgradeAttribute.POWER:
               SetProducerIcon(tokyo: true);
               break;
            case UpgradeAttribute.WEIGHT:
               SetProducerIcon(tokyo: true);
               break;
            case UpgradeAttribute.GRIP:
               SetProducerIcon(sca: true);
               break;
            case UpgradeAttribute.DURABILITY:
               SetProducerIcon(ep: true);
               break;
            case UpgradeAttribute.TORQUE:
               SetProducerIcon(antrieb: true);
               break;
            case UpgradeAttribute.NITRO_TORQUE:
               SetProducerIcon(carbon: true);
               break;
            case UpgradeAttribute.NITRO_DURATION:
               SetProducerIcon(carbon: true);
               break;
            case UpgradeAttribute.SHIFT_TIME:
               SetProducerIcon(tokyo: true);
               break;
         }

         context.PriceFundsProperty.SetValue(selectedItem.PriceFunds);
         context.NeedConsumableProperty.SetValue(selectedItem.NeedConsumable);
         context.NeedConsumableIconProperty.SetValue(selectedItem.NeedConsumableIcon);
         context.NeedConsumableCountStringProperty.SetValue(selectedItem.NeedConsumableCountString);

         context.ParametersCountProperty.SetValue(selectedItem.ParametersCount);

         context.BlueprintIconProperty.SetValue(selectedItem.BlueprintIcon);
         context.BlueprintTypeProperty.SetValue(selectedItem.BlueprintType);

         context.Param1NameProperty.SetValue(selectedItem.Param1Name);
         context.Param1AffectProperty.SetValue(selectedItem.Param1Affect);
         context.Param1PositiveProperty.SetValue(selectedItem.Param1Positive);
         context.Param1SignProperty.SetValue(selectedItem.Param1Sign);

         context.Param2NameProperty.SetValue(selectedItem.Param2Name);
         context.Param2AffectProperty.SetValue(selectedItem.Param2Affect);
         context.Param2PositiveProperty.SetValue(selectedItem.Param2Positive);
         context.Param2SignProperty.SetValue(selectedItem.Param2Sign);

         context.Param3NameProperty.SetValue(selectedItem.Param3Name);
         context.Param3AffectProperty.SetValue(selectedItem.Param3Affect);
         context.Param3PositiveProperty.SetValue(selectedItem.Param3Positive);
         context.Param3SignProperty.SetValue(selectedItem.Param3Sign);

         // The grid background name ends in the plus-point count, so a blueprint with 2 plus
         // points gives "bg_big_node_2".
         context.GridPatternProperty.SetValue("bg_big_node_" + selectedItem.InventoryItem.UpgradeBlueprint.PlusPoints);
         context.BlueprintCategoryProperty.SetValue((int)selectedItem.InventoryItem.UpgradeBlueprint.Category);
         context.RecallPriceProperty.SetValue(marketRecallPrice.PremiumAmount);

         Texture2D texture = carAssetManager.GetBrandLogo(selectedItem.Car.BrandName);

         // When no brand logo is found, the previously shown texture stays.
         if (texture != null)
         {
            context.BrandTextureProperty.SetValue(texture);
         }
      }
   }

#region Producers
   /// <summary>
   /// Writes all seven producer flags on every call, so naming one flag as true turns the other six
   /// off. The switch above never passes dec or gt.
   /// </summary>
   void SetProducerIcon(bool antrieb = false, bool ep = false, bool dec = false,
                                 bool gt = false, bool sca = false, bool tokyo = false, bool carbon = false)
   {
        context.AntriebProperty.SetValue(antrieb);
        context.DecProperty.SetValue(dec);
        context.GtProperty.SetValue(gt);
        context.ScaProperty.SetValue(sca);
        context.TokyoProperty.SetValue(tokyo);
        context.EpProperty.SetValue(ep);
        context.CarbonProperty.SetValue(carbon);
   }
#endregion Producers
}
