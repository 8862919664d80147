/*
 * Lists the player's market sale slots in a storage tab. Server market slots are split into
 * occupied and empty ones, occupied ones are filtered by the current section, and a locked slot
 * that buys an extra slot for premium currency is added at the end. Activate loads the recall and
 * slot prices that BuyMarketSlot, RecallMarketItem and the detail panel read, so it must run
 * before them. A click goes through OnMarketItemClicked: a locked slot starts a purchase, and a
 * used slot becomes selectedItem and fills the detail context. After a successful purchase or
 * recall, or a recall refused because the item already sold, the manager's auction data is
 * refreshed and the list is rebuilt through GetAuctionItems.
 */
using System;
using System.Linq;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;
using System.Collections.Generic;

public class SaleTab : BaseTab
{
  /// <summary>
  /// Set only when a used slot is clicked. RecallMarketItem does nothing while it is null, and
  /// rebuilding the list does not clear it.
  /// </summary>
  private NDataMarketItem selectedItem;
  /// <summary>
  /// The section used to filter occupied slots. ApplySection replaces Boosters and Consumables with
  /// Blueprints.
  /// </summary>
  private InventorySectionType section;
  /// <summary>
  /// Both prices are loaded in Activate and stay unset until it runs.
  /// </summary>
  private Price marketRecallPrice;
  private Price marketSlotPrice;

  public override void Activate()
  {
    base.Activate();
    marketRecallPrice = Settings.GetPrice(network_commonConstants.MARKET_RECALL_PRICE_ID);
    marketSlotPrice = Settings.GetPrice(network_commonConstants.MARKET_ADDITIONAL_SLOT_PRICE_ID);
  }

  public override void Section(InventorySectionType sectionType)
  {
    // Boosters and consumables are not offered in the sale tab, so their section buttons are
    // turned off before the section is applied.
    NewStorage.NDataNewStorage.IsConsumablesEnable = false;
    NewStorage.NDataNewStorage.IsBoosterEnable = false;
    ApplySection(sectionType);
  }

  public override void Action1()
  {
    RecallMarketItem();
  }

  public override void Filter()
  {
    View.CloseAndOpenAnotherView<VMFilterMarket>(null, null, null);
  }

  protected override void ApplySection(InventorySectionType sectionType)
  {
    section = sectionType;

    // The stored section and NewStorage's current section must agree, so both switch to
    // Blueprints.
    if (sectionType.Equals(InventorySectionType.Boosters) || sectionType.Equals(InventorySectionType.Consumables))
    {
      NewStorage.CurrentSectionType = InventorySectionType.Blueprints;
      section = InventorySectionType.Blueprints;
    }

    NewStorage.CurrentTabType = InventoryTabType.Sale;
    NDataTopCarInfo topCarInfoContext = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
    topCarInfoContext.IsButtonFilterAvailableProperty.SetValue(false, true);
    topCarInfoContext.MarketFilterIsNotEmptyProperty.SetValue(false, true);
    GetAuctionItems();
  }

  public void GetAuctionItems()
  {
    // Loading is cleared before CheckSlotSelection runs, so the auto-selection happens on a
    // finished list.
    Loading = true;
    global::EVTELIX.Cars.Car currentCar = Settings.Profile.PlayerCars.CurrentCar.StockCar;

    var usedSlots = new List<NDataMarketItem>();
    // Slots holding an inventory item become used slots. The next call collects the slots without
    // one as empty slots.
    AddSaleItem(currentCar, MarketManager.GetMarketItems().Where(item => item.InventoryItem != null).ToList(),
        usedSlots);

    var emptySlots = new List<NDataMarketItem>();
    AddSaleItem(currentCar, MarketManager.GetMarketItems().Where(item => item.InventoryItem == null).ToList(),
        emptySlots);

    // The purchasable slot has an empty Guid, no item and a sale price of 0. Its premium cost
    // comes from marketSlotPrice, and it is always the last entry.
    NDataMarketItem slot = new NDataMarketItem(Guid.Empty, ItemSlotType.LockedSlot, null, currentCar, false, 0, marketSlotPrice.PremiumAmount, OnMarketItemClicked);
    emptySlots.Add(slot);

    // Section buttons are enabled from all used slots, not only those in the current section.
    NewStorage.NDataNewStorage.IsBlueprintsEnable = !BlueprintFilter.FilterBySection(usedSlots, InventorySectionType.Blueprints).IsEmpty();
    NewStorage.NDataNewStorage.IsUpgradesEnable = !BlueprintFilter.FilterBySection(usedSlots, InventorySectionType.Upgrades).IsEmpty();
    NewStorage.NDataNewStorage.IsReRollEnable = !BlueprintFilter.FilterBySection(usedSlots, InventorySectionType.ReRolls).IsEmpty();

    Context.MarketItemList.Clear();
    // Only used slots of the current section are shown, but empty slots and the locked slot are
    // always appended after them.
    var currSectionItems = BlueprintFilter.FilterBySection(usedSlots, section).ToList();
    AddItemsToUiLIst(currSectionItems);
    AddItemsToUiLIst(emptySlots);

    Loading = false;

    CheckSlotSelection(currSectionItems);
  }

  public void BuyMarketSlot()
  {
    // When funds fall short, the dialog shows only the missing amount. For example, a price of 50
    // with 30 in funds shows 20.
    if (marketSlotPrice.PremiumAmount > Settings.Profile.PremiumFunds)
    {
      UIRootManager.OpenView("View-NotEnoughPremium", viewModel =>
      {
        VMNotEnoughFunds view = (VMNotEnoughFunds)viewModel;
        Price price = new Price();
        price.PremiumAmount = marketSlotPrice.PremiumAmount - Settings.Profile.PremiumFunds;
        view.InitNotEnoughPremiumContext(price, null, null);
      }, null, null);
    }
    else
    {
      ErrorHandler.Execute(ExecuteMarketSlotPurchase);
    }
  }

  public void RecallMarketItem()
  {
    if (null == selectedItem)
    {
      return;
    }

    if (marketRecallPrice.PremiumAmount > Settings.Profile.PremiumFunds)
    {
      UIRootManager.OpenView("View-NotEnoughPremium", viewModel =>
      {
        VMNotEnoughFunds view = (VMNotEnoughFunds)viewModel;
        Price price = new Price();
        price.PremiumAmount = marketRecallPrice.PremiumAmount - Settings.Profile.PremiumFunds;
        view.InitNotEnoughPremiumContext(price, null, null);
      }, null, null);
    }
    else
    {
      ErrorHandler.Execute(ExecuteMarketItemRecall);
    }
  }

  private void CheckSlotSelection(List<NDataMarketItem> currSectionItems)
  {
    // A pending slot chosen through MarketManager takes priority and is searched across the whole
    // list. The pending slot and the pending item to sell are cleared whether or not the slot is
    // found.
    if(MarketManager.SelectedAuctionSlot != Guid.Empty)
    {
      var item = Context.MarketItemList.Items.FirstOrDefault(marketItem => marketItem.ItemGuid == MarketManager.SelectedAuctionSlot);
      if(null != item)
      {
        SetCurrent(item);
        OnMarketItemClicked(item);
      }
      MarketManager.SelectedAuctionSlot = Guid.Empty;
      MarketManager.SelectedInventoryItemToSell = null;
    }
    else
    {
      // Otherwise the first used slot in the current section is selected. If there is none, the
      // detail panel is hidden and the previous section is restored.
      var item = currSectionItems.FirstOrDefault(marketItem => marketItem.SlotType == ItemSlotType.UsedSlot);
      if (null != item)
      {
        SetCurrent(item);
        OnMarketItemClicked(item);
      }
      else
      {
        Context.ShowSelectedProperty.SetValue(false, true);
        RestorePreviousSection();
      }
    }
  }

  private void AddItemsToUiLIst(List<NDataMarketItem> usedSlots)
  {
    foreach (var item in usedSlots)
    {
      Context.MarketItemList.Add(item);
    }
  }

  private void AddSaleItem(global::EVTELIX.Cars.Car currentCar, List<InventorySlotInfo> marketSlots, List<NDataMarketItem> itemList)
  {
    foreach (var info in marketSlots)
    {
      ItemSlotType slotType = ItemSlotType.EmptySlot;

      InventoryItem invItem = null;
      // The car defaults to the player's current car. Blueprint and improver items use the car
      // given by their CarId, looked up in Settings.Cars.
      global::EVTELIX.Cars.Car car = currentCar;

      if (info.InventoryItem != null)
      {
        slotType = ItemSlotType.UsedSlot;
        invItem = info.InventoryItem;

        if(invItem.__isset.upgradeBlueprint)
        {
          car = Settings.Cars[invItem.UpgradeBlueprint.CarId];
        }
        else if(invItem.__isset.upgradeBlueprintImprover)
        {
          car = Settings.Cars[invItem.UpgradeBlueprintImprover.CarId];
        }
      }

      // Each slot's sale price comes from the slot info, and its premium cost is 0.
      var newItem = new NDataMarketItem(info.ItemId, slotType, invItem, car, false, info.Price, 0, OnMarketItemClicked);
      itemList.Add(newItem);
    }
  }

  private void ExecuteMarketSlotPurchase(Action<Exception> onFailure)
  {
    Client.MarketPurchaseSlot(marketSlotPrice, OnMarketSlotPurchaseSuccess, onFailure);
  }

  private void OnMarketSlotPurchaseSuccess()
  {
    // Once the server confirms the purchase, the manager records the new slot and refreshes before
    // the list is rebuilt.
    MarketManager.AddMarketSlot();
    MarketManager.UpdateAuctionItems();

    GetAuctionItems();
  }

  private void ExecuteMarketItemRecall(Action<Exception> onFailure)
  {
    Client.MarketRecall(selectedItem.InventoryItem.Id, marketRecallPrice, OnMarketItemRecallSuccess, (exception) =>
    {
      // MARKET_ITEM_SOLD is not treated as a failure: a ticker message is shown and the list is
      // refreshed. Every other error, server-side or not, is passed to onFailure.
      if (typeof(ClientServerException).IsAssignableFrom(exception.GetType()))
      {
        var serverException = (ClientServerException)exception;
        if (serverException.Error == ResponseError.MARKET_ITEM_SOLD)
        {
          NDataTicker context = N2ORootContext.GetContext<NDataTicker>();
          context.AddMessageTicker(Localization.Get("labelItemBeenSold"));
          context.ShowNextTicker();
          UpdateMarketListItems();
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
    });
  }

  private void OnMarketItemRecallSuccess()
  {
    UpdateMarketListItems();
  }

  private void UpdateMarketListItems()
  {
    MarketManager.UpdateAuctionItems();

    GetAuctionItems();
  }

  private void OnMarketItemClicked(NDataMarketItem marketItem)
  {
    // Empty slots match no case, so clicking one does nothing.
    switch (marketItem.SlotType)
    {
      case ItemSlotType.LockedSlot:
        BuyMarketSlot();
        break;
      case ItemSlotType.UsedSlot:
        selectedItem = marketItem;
        SetCurrent(selectedItem);
        SetUsedSlotDetails(selectedItem);
        break;
    }
  }

  private void SetUsedSlotDetails(NDataMarketItem item)
  {
    // A slot without an item leaves the detail panel unchanged.
    if (null == item.InventoryItem)
    {
      return;
    }

    Boolean isBlueprintImprover = false;
    Boolean canSell = true;

    Context.ShowSelectedProperty.SetValue(true, true);

    // For a blueprint, the icons come from the primary attribute of the car's upgrade assembly for
    // the blueprint's category.
    if (item.InventoryItem.__isset.upgradeBlueprint)
    {
      Context.BlueprintTypeProperty.SetValue(item.BlueprintType, true);
      Context.PlusPoints = item.InventoryItem.UpgradeBlueprint.PlusPoints;
      UpgradeAttribute primaryAttribute = global::EVTELIX.Upgrades.GetUpgradeAssembly(item.Car.Upgrades, item.InventoryItem.UpgradeBlueprint.Category).Primary;
      SetIcons(primaryAttribute);
      SetContextParams(item);
    }
    else if(item.InventoryItem.__isset.upgradeBlueprintImprover)
    {
      // An improver is marked as not installable, and the flag is passed on to SetBaseParams.
      isBlueprintImprover = true;
      canSell = false;
      IsBlueprintImprover(item);
    }

    SetBaseParams(item, selectedItem.Car.BrandName, isBlueprintImprover);
    // This is false only for blueprint improvers.
    Context.AvailableForInstallProperty.SetValue(canSell, true);
    Context.RecallPriceProperty.SetValue(marketRecallPrice.PremiumAmount, true);
    Context.MarketItemPriceProperty.SetValue(item.AuctionSellPrice.ToString(), true);
  }
}
