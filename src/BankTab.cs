/*
 * Shows the pending items held in the bank tab, filtered by the current section, and lets the
 * player claim the selected one. Section puts the tab into bank mode through ApplySection and then
 * reloads items with GetStorageItems. GetStorageItems fills Context.MarketItemList and
 * auto-selects the first used-slot item through OnBankItemClicked. Action1 runs ClaimItem, which
 * checks free slots and premium funds and then opens a purchase popup, opens a not-enough-premium
 * popup, or calls TakeItem. TakeItem passes GetStorageItems as its success callback, so the list
 * reloads after a claim. Activate must run before a claim that needs a slot, because it loads
 * inventorySlotPrice.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class BankTab : BaseTab
{
	/// <summary>
	/// The item most recently passed to OnBankItemClicked. ClaimItem does nothing while it is null,
	/// and TakeItem sends its inventory id.
	/// </summary>
	private NDataMarketItem selectedItem = null;

	/// <summary>
	/// Price of one extra inventory slot, loaded in Activate. Its premium amount is added to the
	/// item price when a slot has to be bought along with the claim.
	/// </summary>
	private Price inventorySlotPrice;

	/// <summary>
	/// Section that GetStorageItems filters by. ApplySection redirects Boosters and Consumables, so
	/// it never holds either of them.
	/// </summary>
	private InventorySectionType section;

	public override void Activate()
	{
		base.Activate();
		// The price is read again on each activation, so ClaimItem's slot-purchase path always has
		// a price to add.
		this.inventorySlotPrice = this.Settings.GetPrice(network_commonConstants.INVENTORY_ADDITIONAL_SLOT_PRICE_ID);
	}

	public override void Action1()
	{
		this.ClaimItem();
	}

	public override void Section(InventorySectionType sectionType)
	{
        // Boosters and consumables are switched off in the bank tab, which matches ApplySection
        // redirecting those sections.
        this.NewStorage.NDataNewStorage.IsConsumablesEnable = false;
		this.NewStorage.NDataNewStorage.IsBoosterEnable = false;
		this.ApplySection(sectionType);
		if (this.NewStorage.CurrentTabType == InventoryTabType.Bank)
		{
			this.GetStorageItems();
		}
	}

	protected override void ApplySection(InventorySectionType sectionType)
	{
		this.section = sectionType;
		// Example: requesting Consumables sets CurrentSectionType to Blueprints, and section
		// follows it, so the list shows blueprints.
		if (sectionType.Equals(InventorySectionType.Boosters) || sectionType.Equals(InventorySectionType.Consumables))
		{
			this.NewStorage.CurrentSectionType = InventorySectionType.Blueprints;
			this.section = this.NewStorage.CurrentSectionType;
		}
		this.NewStorage.CurrentTabType = InventoryTabType.Bank;

		// The bank tab offers no market filter, so the filter button is hidden and the filter is
		// marked empty.
		var topCarInfo = N2ORootContext.GetOrCreateContext<NDataTopCarInfo>();
		topCarInfo.IsButtonFilterAvailableProperty.SetValue(false);
		topCarInfo.MarketFilterIsNotEmptyProperty.SetValue(false);
	}

	public void GetStorageItems()
	{
		// Loading is cleared only on the non-empty path. When there are no pending items, the view
		// switches away through NewStorage.Market() instead.
		this.Loading = true;
		this.Context.MarketItemList.Clear();
		// OnBankItemClicked is handed over as the click handler for the returned items.
		var inventoryItems = this.MarketManager.GetInventoryPendingItems(
			this.OnBankItemClicked);


		if (inventoryItems.Count > 0)
		{
			// The availability flags are computed from the full unfiltered list, so a section
			// button stays enabled even when the current section shows nothing.
			this.NewStorage.NDataNewStorage.IsBlueprintsEnable = !BlueprintFilter.FilterBySection(inventoryItems, InventorySectionType.Blueprints).IsEmpty<NDataMarketItem>();
			this.NewStorage.NDataNewStorage.IsUpgradesEnable = !BlueprintFilter.FilterBySection(inventoryItems, InventorySectionType.Upgrades).IsEmpty<NDataMarketItem>();
			this.NewStorage.NDataNewStorage.IsReRollEnable = !BlueprintFilter.FilterBySection(inventoryItems, InventorySectionType.ReRolls).IsEmpty<NDataMarketItem>();
			var filteredItems = BlueprintFilter.FilterBySection(inventoryItems, this.section).ToList();
			foreach (var inventoryItem in filteredItems)
			{
				this.Context.MarketItemList.Add(inventoryItem);
			}

			this.Loading = false;

			this.Context.ShowSelectedProperty.SetValue(false);
			// An empty current section leaves the selection panel hidden and changes nothing else.
			if (this.Context.MarketItemList.Count <= 0)
			{
				return;
			}
			var firstItem = this.Context.MarketItemList.GetItem(0);
			// The first item is auto-selected only when it occupies a used slot.
			if (firstItem.SlotType == ItemSlotType.UsedSlot)
			{
				this.OnBankItemClicked(firstItem);
			}
		}
		else
		{
			this.NewStorage.Market();
		}
	}

	/// <summary>
	/// Records the selection and fills the detail panel. Blueprints get price "0", their icon, plus
	/// points, and the icons of the car's primary upgrade in the blueprint's category. Improvers
	/// set the improver category and pass bActive true. Every item then goes through SetBaseParams
	/// with the car's brand name; items of neither kind get only that call, with bActive false.
	/// </summary>
	private void OnBankItemClicked(NDataMarketItem item)
	{
		this.selectedItem = item;

		this.SetCurrent(this.selectedItem);
		this.Context.ShowSelectedProperty.SetValue(true);

		bool bActive = false;
		if (item.InventoryItem.__isset.upgradeBlueprint)
		{
			this.Context.MarketItemPriceProperty.SetValue("0");
			this.Context.BlueprintIconProperty.SetValue(item.BlueprintIcon);
			this.Context.PlusPoints = item.InventoryItem.UpgradeBlueprint.PlusPoints;

			// line for upgrade icons
			var upgradeAssembly = EVTELIX.Upgrades.GetUpgradeAssembly(item.Car.Upgrades, item.InventoryItem.UpgradeBlueprint.Category);
			var activeUpgrade = upgradeAssembly.Primary;
			this.SetIcons(activeUpgrade);
			this.SetContextParams(item);
		}
		else if (item.InventoryItem.__isset.upgradeBlueprintImprover)
		{
			this.Context.ImproverCategory = (int) item.InventoryItem.UpgradeBlueprintImprover.Type;
			bActive = true;
			this.IsBlueprintImprover(item);
		}

		var shopShort = this.selectedItem.Car.BrandName;
		this.SetBaseParams(item, shopShort, bActive);
	}

	private void ClaimItem()
	{
		if (this.selectedItem == null)
		{
			return;
		}

		var freeSlots = this.Settings.Profile.InventorySlotsAvailable;
		int marketItemsCount = 0;
		var marketItems = this.Settings.Profile.MarketItemsOnSale;
		if (marketItems != null)
		{
			marketItemsCount = marketItems.Count;
		}
		// Only an exact zero takes the slot-purchase path. Example: 3 free slots with 3 items on
		// sale gives 0, so the popup offers a slot plus the item for the slot price plus the
		// item's premium price.
		if (freeSlots - marketItemsCount == 0)
		{
			const string strName1 = "labelBuyInventorySlotAndMarketItem";
			// The total is fixed when the popup opens, but funds are checked against it only when
			// the popup's confirm action runs.
			var totalPrice = this.inventorySlotPrice.PremiumAmount + this.selectedItem.Price.PremiumAmount;

			UIRootManager.OpenView("View-BuySlotPopup", viewModel =>
			{
				var vm = (VMBuySlotPopup) viewModel;
				vm.InitContext(Localization.Get(strName1), totalPrice, () =>
				{
					if (totalPrice <= this.Settings.Profile.PremiumFunds)
					{
						this.ErrorHandler.Execute(this.ExecuteTakeItemPurchaseWithSlot);
					}
					else
					{
						UIRootManager.OpenView("View-NotEnoughPremium", viewModel2 =>
						{
							var notEnoughFunds = (VMNotEnoughFunds) viewModel2;
							var price = new Price();
							// The shortfall is shown. Example: total 50 with funds 30 asks for 20.
							price.PremiumAmount = totalPrice - this.Settings.Profile.PremiumFunds;
							notEnoughFunds.InitNotEnoughPremiumContext(price);
						});
					}
				});
			});
		}
		else if (this.selectedItem.Price.PremiumAmount > this.Settings.Profile.PremiumFunds)
		{
			// A slot is free but the item costs more premium than the player has. Example: price
			// 40 with funds 25 shows a shortfall of 15.
			UIRootManager.OpenView("View-NotEnoughPremium", viewModel =>
			{
				var notEnoughFunds = (VMNotEnoughFunds) viewModel;
				var price = new Price();
				price.PremiumAmount = this.selectedItem.Price.PremiumAmount - this.Settings.Profile.PremiumFunds;
				notEnoughFunds.InitNotEnoughPremiumContext(price);
			});
		}
		else
		{
			// ErrorHandler.Execute supplies the onFailure callback that TakeItem forwards to the
			// client.
			this.ErrorHandler.Execute(this.ExecuteTakeItemPurchase);
		}
	}

	private void ExecuteTakeItemPurchaseWithSlot(Action<Exception> onFailure)
	{
		this.TakeItem(onFailure, this.inventorySlotPrice);
	}

	private void ExecuteTakeItemPurchase(Action<Exception> onFailure)
	{
		this.TakeItem(onFailure);
	}

	/// <summary>
	/// With a slot price, the request buys exactly one slot and takes the item in the same call;
	/// without one, it only takes the pending item. Both calls send a one-id list and reload the
	/// bank list on success.
	/// </summary>
	private void TakeItem(Action<Exception> onFailure, Price slotPrice = null)
	{
		var tempList = new List<int>() {this.selectedItem.InventoryItem.Id};
		if (slotPrice != null) // if buy slot now
		{
			this.Client.PurchaseSlots(1, slotPrice, tempList, this.GetStorageItems, onFailure);
		}
		else
		{
			this.Client.TakePendingItem(tempList, this.GetStorageItems, onFailure);
		}
	}
}
