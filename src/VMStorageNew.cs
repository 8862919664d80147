/*
 * Drives the storage screen: a list of stored upgrade blueprints, empty slots and one buyable
 * locked slot, plus a detail panel for the selected blueprint. OnContextInitEvent has to run
 * before anything else, because it creates the list context, fills the top car info and caches the
 * recall and slot prices. OnInitEvent then builds the list. Clicking a slot branches on its type:
 * a locked slot buys a new slot, a used slot fills the detail panel, and an empty slot opens the
 * market. Slot purchase and market recall go through errorHandler.Execute to the network client.
 * Their callbacks rebuild or update the list and always hand the context back to RootContext.
 */
using System.Collections.Generic;
using EZData;
using Car = EVTELIX.Cars.Car;
using EVTELIX.Network.Thrift.Model;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

/// <summary>
/// View Model Storage
/// </summary>
public class VMStorageNew : VMHistoryAware
{
  [Inject]
  private ErrorHandler errorHandler;
  [Inject]
  private CarAssetManager carAssetManager;
  [Inject]
  private MarketManager marketManager;
  [Inject]
  private EVTELIX.Network.Client client;

  /// <summary>
  /// Created in OnContextInitEvent and passed to RootContext.SetContext again after popups and
  /// server callbacks.
  /// </summary>
  private VMMarketListContext context;

  /// <summary>
  /// The used slot clicked last. Recall, Install and Sell act on it and do nothing while it is
  /// null.
  /// </summary>
  private VMMarketItem selectedItem;

  /// <summary>
  /// Keeps the item given to the sell view so that OnItemSold can look it up once that view reports
  /// back.
  /// </summary>
  private VMMarketItem currentSellingItem;

  /// <summary>
  /// Read once from Settings in OnContextInitEvent. Only PremiumAmount is used, and it is compared
  /// against Settings.Profile.PremiumFunds.
  /// </summary>
  private Price marketRecallPrice;
  private Price inventorySlotPrice;

  public VMStorageNew()
  {
  }

  public void OnFailure()
  {
  }

  protected override void OnContextInitEvent()
  {
    context = new VMMarketListContext();
    RootContext.SetContext(context);
    NDataTopCarInfo contextData = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
    contextData.SetCar(Settings.Profile.PlayerCars.CurrentCar);
    contextData.SetButtonsJustBack(this);
    contextData.IsButtonFilterAvailableProperty.SetValue(true);
    // Records whether the storage filter had any filters when the screen's context was built.
    contextData.MarketFilterIsNotEmptyProperty.SetValue(marketManager.StorageFilter.HasFilters());

    marketRecallPrice = Settings.GetPrice(network_commonConstants.MARKET_RECALL_PRICE_ID);
    inventorySlotPrice = Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);
  }

  /// <summary>
  /// The background opened here is closed again in OnCloseEvent.
  /// </summary>
  protected override void OnInitEvent()
  {
    UIRootManager.OpenView<VMTopCarInfo>();
    UIRootManager.OpenView<VMStorageBackground>();
    GetStorageItems();

  }

  protected override void OnShownEvent()
  {

  }

  protected override void OnCarsFilterEvent()
  {
    View.CloseAndShowAnotherView<VMFilterStorage>();
  }

  /// <summary>
  /// Buys exactly one slot at the cached slot price. On error the root context is restored first,
  /// then the exception goes to the onFailure supplied by errorHandler.Execute.
  /// </summary>
  private void ExecuteInventorySlotPurchase(System.Action<System.Exception> onFailure)
  {
    client.PurchaseSlots(
        1,
        inventorySlotPrice,
        null,
        OnInventorySlotPurchaseSuccess,
        delegate (System.Exception exception) {
          OnInventorySlotPurchaseError();
          onFailure(exception);
        });
  }

  /// <summary>
  /// Rebuilds the list so that the purchased slot appears, then re-registers the context.
  /// </summary>
  private void OnInventorySlotPurchaseSuccess()
  {
    GetStorageItems();
    context.ListContents = "Contents";
    RootContext.SetContext(context);
  }

  private void OnInventorySlotPurchaseError()
  {
    RootContext.SetContext(context);
  }

  protected override void OnCloseEvent()
  {
    VMStorageBackground storageBackground = UIRootManager.GetView<VMStorageBackground>();
    if (storageBackground != null && storageBackground.Shown)
    {
      storageBackground.View.Close();
    }
  }

  /// <summary>
  /// A MARKET_ITEM_SOLD server error only shows a ticker message and is not passed to onFailure.
  /// Every other error, including non-server exceptions, is passed on.
  /// </summary>
  private void ExecuteMarketItemRecall(System.Action<System.Exception> onFailure)
  {
    client.MarketRecall(
      marketItemId: selectedItem.InventoryItem.Id,
      recallPrice: marketRecallPrice,
      onSuccess: OnMarketItemRecallSuccess,
      onError: delegate (System.Exception exception)
      {
        // Only a ClientServerException, or a subclass of it, takes this branch.
        if (exception is ClientServerException)
        {
          ClientServerException serverException = (ClientServerException)exception;
          if (serverException.Error == EVTELIX.Network.Thrift.Model.ResponseError.MARKET_ITEM_SOLD)
          {
            NDataTicker.ShowMessage("labelItemBeenSold", null);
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

        // Runs after every error branch, so the screen context comes back whatever the error was.
        RootContext.SetContext(context);
      }
    );
  }

  /// <summary>
  /// Refreshes auction items and then unlocks the detail panel. Clearing selectedItem.IsLocked
  /// means the next click on this item shows it as sellable again.
  /// </summary>
  private void OnMarketItemRecallSuccess()
  {
    marketManager.UpdateAuctionItems(Settings);
    RootContext.SetContext(context);
    context.LockedProperty.SetValue(false);
    context.AvailableForAuctionProperty.SetValue(true);
    selectedItem.IsLocked = false;
  }

  /// <summary>
  /// Rebuilds the list in a fixed order: filtered used slots, then empty slots, then one locked
  /// slot. Example: 2 filtered items, 5 available slots, 2 items on sale gives 2 used + 3 empty + 1
  /// locked = 6 entries.
  /// </summary>
  public void GetStorageItems()
  {
    Car car = Settings.Profile.PlayerCars.CurrentCar.StockCar;
    context.MarketItemList.Clear();

    var filteredItems = marketManager.GetStorageItems(Settings);
    // Filters against the stock car of the current player car.
    filteredItems = marketManager.StorageFilter.FilterItems(filteredItems, car);

    foreach (var item in filteredItems)
    {
      context.MarketItemList.Add(new VMMarketItem(ItemSlotType.UsedSlot, item.InventoryItem, item.Car, item.IsLocked, OnMarketItemClicked));
    }

    List<MarketItem> salesList = Settings.Profile.MarketItemsOnSale;
    int saleItemsCnt = salesList != null ? salesList.Count : 0;
    // Empty slots are counted from items on sale, not from the filtered list. If more items are on
    // sale than slots are available, the count is negative and the loop below adds nothing.
    int emptySlotsCnt = Settings.Profile.InventorySlotsAvailable - saleItemsCnt;

    for (int index = 0; index < emptySlotsCnt; index++)
    {
      context.MarketItemList.Add(new VMMarketItem(ItemSlotType.EmptySlot, null, car, false, OnMarketItemClicked));
    }

    // This locked slot is always appended, so the list is never empty and GetItem(0) below has an
    // entry.
    context.MarketItemList.Add(new VMMarketItem(ItemSlotType.LockedSlot, null, car, false, OnMarketItemClicked));

    SetConsumablesCount();

    // A used first slot is selected and its details are filled through the click handler.
    // Otherwise the detail panel is hidden.
    VMMarketItem firstItem = context.MarketItemList.GetItem(0);
    if (firstItem.SlotType == ItemSlotType.UsedSlot)
    {
      context.SetCurrent(firstItem);
      OnMarketItemClicked(firstItem);
    }
    else
    {
      context.ShowSelectedProperty.SetValue(false);
    }

    context.ListContents = "Contents";
  }

  /// <summary>
  /// Refreshes the consumable counts on every click, then acts by slot type. Any other slot type
  /// only gets that refresh.
  /// </summary>
  private void OnMarketItemClicked (VMMarketItem inventoryItem)
  {
    SetConsumablesCount();

    /*
     * if slot on free that we need to open purchase new slot popup
     */
    if (inventoryItem.SlotType == ItemSlotType.LockedSlot)
    {
      // Example: slot price 50 premium and funds 30 opens the not-enough popup with a shortfall of
      // 20. Funds of exactly 50 open the buy popup.
      if (Settings.Profile.PremiumFunds >= inventorySlotPrice.PremiumAmount)
      {
        UIRootManager.OpenView(
          "View-BuySlotPopup",
          delegate (ViewModelAbstract viewModel)
          {
            VMBuySlotPopup buySlotViewModel = (VMBuySlotPopup)viewModel;
            buySlotViewModel.InitContext(
              Localization.Get("labelBuyStorageSlot"),
              inventorySlotPrice.PremiumAmount,
              delegate ()
              {
                // The purchase starts only when the buy popup confirms. errorHandler.Execute
                // supplies its onFailure.
                errorHandler.Execute(ExecuteInventorySlotPurchase);
              },
              null);
          }
          );
      }
      else
      {
        UIRootManager.OpenView(
          "View-NotEnoughPremium",
          delegate (ViewModelAbstract viewModel)
          {
            VMNotEnoughFunds viewModelNotEnoughFunds = (VMNotEnoughFunds)viewModel;
            Price premiumRequired = new Price()
            {
              PremiumAmount = inventorySlotPrice.PremiumAmount - Settings.Profile.PremiumFunds
            };
            viewModelNotEnoughFunds.InitNotEnoughPremiumContext(premiumRequired, null, null);
          }
          );
      }

    }


    /*
     * if slot is bought
     */
    else if (inventoryItem.SlotType == ItemSlotType.UsedSlot)
    {
      selectedItem = inventoryItem;
      context.SetCurrent(selectedItem);
      context.ShowSelectedProperty.SetValue(true);

      if (inventoryItem.InventoryItem != null)
      {
        // All three points are cleared first, then the first PlusPoints of them are set. Example:
        // PlusPoints 2 turns on points 1 and 2 and leaves point 3 off.
        BoolProperty[] plusPoints = { context.PlusPoint1Property, context.PlusPoint2Property, context.PlusPoint3Property };
        foreach(var plusPoint in plusPoints) plusPoint.SetValue(false);
        for (int i = 0; i < inventoryItem.InventoryItem.UpgradeBlueprint.PlusPoints; i++)
        {
          plusPoints[i].SetValue(true);
        }
        // The icon follows the primary attribute of the upgrade assembly for the blueprint's
        // category on the item's car. An attribute not in the switch leaves the previous icon
        // flags unchanged.
        UpgradeAttribute primary = EVTELIX.Upgrades.GetUpgradeAssembly(inventoryItem.Car.Upgrades, inventoryItem.InventoryItem.UpgradeBlueprint.Category).Primary;
        switch (primary)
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

        context.BlueprintCategoryProperty.SetValue((int)inventoryItem.InventoryItem.UpgradeBlueprint.Category);
        context.CarNameProperty.SetValue(inventoryItem.Car.ModelName);
        // Builds the key "Upgrade_" + category + "_" + unit, then uppercases the localized text.
        context.NodeNameProperty.SetValue(Localization.Get("Upgrade_" + inventoryItem.InventoryItem.UpgradeBlueprint.Category + "_" + inventoryItem.InventoryItem.UpgradeBlueprint.Unit).ToUpper());
        context.MarketItemPriceProperty.SetValue("0");
        context.PriceFundsProperty.SetValue(inventoryItem.PriceFunds);

        context.NeedConsumableProperty.SetValue(inventoryItem.NeedConsumable);
        context.NeedConsumableIconProperty.SetValue(inventoryItem.NeedConsumableIcon);
        context.NeedConsumableCountStringProperty.SetValue(inventoryItem.NeedConsumableCountString);
        context.ParametersCountProperty.SetValue(inventoryItem.ParametersCount);
        context.BlueprintIconProperty.SetValue(inventoryItem.BlueprintIcon);
        context.BlueprintTypeProperty.SetValue(inventoryItem.BlueprintType);

        // The background name ends in the plus-point count, for example "bg_big_node_2".
        context.GridPatternProperty.SetValue("bg_big_node_" + inventoryItem.InventoryItem.UpgradeBlueprint.PlusPoints);
        context.Param1NameProperty.SetValue(inventoryItem.Param1Name);
        context.Param1ValueStringProperty.SetValue(inventoryItem.Param1ValueString);
        context.Param1AffectProperty.SetValue(inventoryItem.Param1Affect);
        context.Param1AffectShortProperty.SetValue(inventoryItem.Param1AffectShort);
        context.Param1ValueWhiteProperty.SetValue(inventoryItem.Param1ValueWhite);
        context.Param1ValueColoredProperty.SetValue(inventoryItem.Param1ValueColored);
        context.Param1PositiveProperty.SetValue(inventoryItem.Param1Positive);
        context.Param1SignProperty.SetValue(inventoryItem.Param1Sign);

        context.Param2NameProperty.SetValue(inventoryItem.Param2Name);
        context.Param2ValueStringProperty.SetValue(inventoryItem.Param2ValueString);
        context.Param2AffectProperty.SetValue(inventoryItem.Param2Affect);
        context.Param2AffectShortProperty.SetValue(inventoryItem.Param2AffectShort);
        context.Param2ValueWhiteProperty.SetValue(inventoryItem.Param2ValueWhite);
        context.Param2ValueColoredProperty.SetValue(inventoryItem.Param2ValueColored);
        context.Param2PositiveProperty.SetValue(inventoryItem.Param2Positive);
        context.Param2SignProperty.SetValue(inventoryItem.Param2Sign);

        context.Param3NameProperty.SetValue(inventoryItem.Param3Name);
        context.Param3ValueStringProperty.SetValue(inventoryItem.Param3ValueString);
        context.Param3AffectProperty.SetValue(inventoryItem.Param3Affect);
        context.Param3AffectShortProperty.SetValue(inventoryItem.Param3AffectShort);
        context.Param3ValueWhiteProperty.SetValue(inventoryItem.Param3ValueWhite);
        context.Param3ValueColoredProperty.SetValue(inventoryItem.Param3ValueColored);
        context.Param3PositiveProperty.SetValue(inventoryItem.Param3Positive);
        context.Param3SignProperty.SetValue(inventoryItem.Param3Sign);

        // If no logo is found, the texture from the previous selection stays in place.
        UnityEngine.Texture2D brandTexture = carAssetManager.GetBrandLogo(selectedItem.Car.BrandName);
        if (brandTexture != null)
        {
          context.BrandTextureProperty.SetValue(brandTexture);
        }

        // A locked item cannot be sold, and the panel shows the recall price that RecallMarketItem
        // charges. Unlocked items are sellable.
        bool isAvailableForSell = true;
        bool isLocked = false;
        if (selectedItem.IsLocked)
        {
          isAvailableForSell = false;
          isLocked = true;
          context.RecallPriceProperty.SetValue(marketRecallPrice.PremiumAmount);
        }

        context.AvailableForAuctionProperty.SetValue(isAvailableForSell);
        context.LockedProperty.SetValue(isLocked);

        SetConsumablesValues(inventoryItem);
      }
    }
    /*
     * if slot is empty
     */
    else if (inventoryItem.SlotType == ItemSlotType.EmptySlot)
    {
      // An empty slot leaves storage and opens the market view.
      View.CloseAndShowAnotherView<VMMarket>();
    }
  }

  /// <summary>
  /// If funds are too low, opens the not-enough popup with the shortfall, and both of its callbacks
  /// restore the context. Otherwise runs the recall through errorHandler.Execute.
  /// </summary>
  public void RecallMarketItem()
  {
    if (selectedItem != null)
    {
      if (marketRecallPrice.PremiumAmount > Settings.Profile.PremiumFunds)
      {

        UIRootManager.OpenView(
          "View-NotEnoughPremium",
          delegate (ViewModelAbstract viewModel)
          {

            VMNotEnoughFunds viewModelNotEnoughFunds = (VMNotEnoughFunds)viewModel;
            Price premiumRequired = new Price();
            premiumRequired.PremiumAmount = marketRecallPrice.PremiumAmount - Settings.Profile.PremiumFunds;
            viewModelNotEnoughFunds.InitNotEnoughPremiumContext(
              premiumRequired,
              delegate ()
              {
                RootContext.SetContext(context);
              },
              delegate ()
              {
                RootContext.SetContext(context);
              }
            );
          }
        );
      }
      else
      {
        errorHandler.Execute(ExecuteMarketItemRecall);
      }
    }
  }

  /// <summary>
  /// Stops with an alert if the current car's engine is blown or if the blueprint's car Id differs
  /// from the current stock car Id. Otherwise closes this screen and opens the upgrades screen.
  /// </summary>
  public void Install()
  {

    if (Settings.Profile.PlayerCars.CurrentCar.EngineBlown)
    {
      UIRootManager.Alert("errorEngineBlownUpgrade");
      return;
    }

    if (selectedItem != null)
    {
      PlayerCar playerCar = Settings.Profile.PlayerCars.CurrentCar;
      if (playerCar.EngineBlown)
      {
        UIRootManager.Alert("CAR_ENGINE_BLOWN");
        return;
      }
      EVTELIX.Cars.Car car = playerCar.StockCar;

      if (car.Id != selectedItem.Car.Id)
      {
        UIRootManager.Alert("labelBlueprintNotSuitableForCar");
        return;
      }

      UpgradeCategory upgradesCategory = selectedItem.InventoryItem.UpgradeBlueprint.Category;
      int selectedStorageBlueprint = selectedItem.InventoryItem.Id;

      // The category and Id are copied into locals, so the lambda uses those values even if
      // selectedItem changes before it runs.
      CloseScreen(() => uiManager.Open<UpgradesScreenController>().Init(upgradesCategory, selectedStorageBlueprint));
    }
  }

  /// <summary>
  /// Registers the item Id with NDataSellingItem before opening VMStorageSell. The delegate then
  /// reads ItemPlacedOnAuction: true moves to the auction view, and false goes to OnItemSold.
  /// </summary>
  public void Sell()
  {
    currentSellingItem = null;

    if (selectedItem != null)
    {
      currentSellingItem = selectedItem;
      NDataSellingItem.GetOrAdd().Init(currentSellingItem.InventoryItem.Id);
      UIRootManager.OpenView<VMStorageSell>(null, null, delegate (ViewModelAbstract vm)
      {
        VMStorageSell viewSell = (VMStorageSell)vm;
        if (viewSell.ItemPlacedOnAuction == true)
        {
          View.CloseAndShowAnotherView<VMAuction>();
        }
        else
        {
          OnItemSold();
        }
      });
    }
  }

  /// <summary>
  /// The argument is only null-checked. The recall acts on selectedItem.
  /// </summary>
  void OnCancelButtonClicked(VMStorageListItem inventoryItemData)
  {
    if (inventoryItemData != null)
    {
      RecallMarketItem();
    }
  }

  /// <summary>
  /// If the profile still holds the item, only the selling reference is cleared and the list is
  /// left as it is. Otherwise the list is rebuilt and the context re-registered.
  /// </summary>
  private void OnItemSold()
  {
    InventoryItem item = Settings.Profile.GetInventoryItem(currentSellingItem.InventoryItem.Id);
    if (item != null)
    {
      currentSellingItem = null;
      return;
    }

    GetStorageItems();
    context.ListContents = "Contents";
    RootContext.SetContext(context);
  }

  /// <summary>
  /// Writes the selected item's ConsumableCountStatus into the property for its consumable type.
  /// The property numbering matches SetConsumablesCount, for example grip → Consumable1 and dive →
  /// Consumable6.
  /// </summary>
  private void SetConsumablesValues(VMMarketItem inventoryItem)
  {
    if (inventoryItem.NeedConsumable)
    {
      switch ((Consumable)inventoryItem.ConsumableType)
      {
        case Consumable.CONSUMABLE_DIVE: context.Consumable6Property.SetValue(selectedItem.ConsumableCountStatus); break;
        case Consumable.CONSUMABLE_GRIP: context.Consumable1Property.SetValue(selectedItem.ConsumableCountStatus); break;
        case Consumable.CONSUMABLE_NITRO: context.Consumable2Property.SetValue(selectedItem.ConsumableCountStatus); break;
        case Consumable.CONSUMABLE_POWER: context.Consumable3Property.SetValue(selectedItem.ConsumableCountStatus); break;
        case Consumable.CONSUMABLE_SHIFT: context.Consumable4Property.SetValue(selectedItem.ConsumableCountStatus); break;
        case Consumable.CONSUMABLE_WEIGHT: context.Consumable5Property.SetValue(selectedItem.ConsumableCountStatus); break;
        case Consumable.CONSUMABLE_REGEN: context.Consumable7Property.SetValue(selectedItem.ConsumableCountStatus); break;
        case Consumable.CONSUMABLE_FORCE: context.Consumable8Property.SetValue(selectedItem.ConsumableCountStatus); break;
      }
    }
  }

  /// <summary>
  /// Pairs the eight properties with the consumables by index and writes "x " plus the profile
  /// count. Example: 3 grip gives Consumable1 "x 3". This overwrites any status that
  /// SetConsumablesValues wrote on an earlier click.
  /// </summary>
  private void SetConsumablesCount()
  {
    StringProperty[] stringProperty = { context.Consumable1Property, context.Consumable2Property, context.Consumable3Property, context.Consumable4Property, context.Consumable5Property, context.Consumable6Property, context.Consumable7Property, context.Consumable8Property };
    int i = 0;
    foreach (var value in new[] { Consumable.CONSUMABLE_GRIP, Consumable.CONSUMABLE_NITRO, Consumable.CONSUMABLE_POWER, Consumable.CONSUMABLE_SHIFT, Consumable.CONSUMABLE_WEIGHT, Consumable.CONSUMABLE_DIVE, Consumable.CONSUMABLE_REGEN, Consumable.CONSUMABLE_FORCE })
    {
      stringProperty[i++].SetValue("x " + Settings.Profile.GetConsumable((Consumable)value));
    }
  }

  /// <summary>
  /// All seven flags are set on every call, and the unnamed ones default to false, so only the
  /// flags passed as true stay on.
  /// </summary>
  private void SetProducerIcon(
    bool antrieb = false,
    bool ep = false,
    bool dec = false,
    bool gt = false,
    bool sca = false,
    bool tokyo = false,
    bool carbon = false)
  {
    context.AntriebProperty.SetValue(antrieb);
    context.DecProperty.SetValue(dec);
    context.GtProperty.SetValue(gt);
    context.ScaProperty.SetValue(sca);
    context.TokyoProperty.SetValue(tokyo);
    context.EpProperty.SetValue(ep);
    context.CarbonProperty.SetValue(carbon);
  }

}
