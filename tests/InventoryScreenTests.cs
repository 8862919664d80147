using System.Linq;
using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// Through the start's own wiring, on the inventory screen (VMNewStorage) a new
/// player opens from the garage: the market tab's lots and a purchase; an item put on sale and
/// recalled; the storage's items sold and installed (the bank's claim: tests/CrewScreensTests.cs).
/// </summary>
public class InventoryScreenTests : StartedGame
{
	private UIManager uiManager;

	[SetUp]
	public void LogIn()
	{
		uiManager = NewPlayerInTheGarage();
	}

	/// <summary>
	/// Opens the inventory from the garage's Market button; the run lets the screen change finish.
	/// </summary>
	private VMNewStorage OpenInventory()
	{
		uiManager.GetScreen<VMGarageMain>().Market();
		Engine.Run(2f);
		VMNewStorage inventory = uiManager.GetScreen<VMNewStorage>();
		Assert.IsNotNull(inventory);
		return inventory;
	}

	[Test]
	public void MarketTabListsOtherRacersLotsAndBuysOne()
	{
		var inventory = OpenInventory();
		// Opened from the garage, the inventory starts on the Market tab.
		Assert.AreEqual((int)InventoryTabType.Market, inventory.NDataNewStorage.CurrentMainTab);
		var lots = inventory.NDataNewStorage.Market.MarketItemList;
		Assert.Greater(lots.ItemsCount, 0);

		var lot = lots.GetItem(0).MarketItem;
		// Its card shows the lot's item and price.
		Transform card = GameObject.Find("MarketCard 0").transform;
		Assert.AreEqual(VMNewStorage.GetInventoryItemName(lot.InventoryItem), card.Find("Label-Name").GetComponent<UILabel>().text);
		Assert.AreEqual(lots.GetItem(0).PriceFunds.ToString(), card.Find("Label-Price").GetComponent<UILabel>().text);
		// Too little gold: the lot stays on the market.
		Settings.Profile.PremiumFunds = lot.Price.PremiumAmount - 1;
		// On the Market tab, Action1 buys the first lot.
		inventory.Action1();
		Engine.Run(1f);
		Assert.IsFalse(Settings.Profile.InventoryItems.Any(item => item.Id == lot.InventoryItem.Id));
		// A refused purchase costs nothing: the gold stays one short of the price.
		Assert.AreEqual(lot.Price.PremiumAmount - 1, Settings.Profile.PremiumFunds);

		Settings.Profile.PremiumFunds = 1000;
		int stored = Settings.Profile.InventoryItems.Count;
		inventory.Action1();
		Engine.Run(1f);

		Assert.AreEqual(stored + 1, Settings.Profile.InventoryItems.Count);
		Assert.IsTrue(Settings.Profile.InventoryItems.Any(item => item.Id == lot.InventoryItem.Id));
		Assert.AreEqual(1000 - lot.Price.PremiumAmount, Settings.Profile.PremiumFunds);
		// The top bar's context shows the new balance as well as the profile.
		Assert.AreEqual(1000 - lot.Price.PremiumAmount, N2ORootContext.GetContext<NDataTopCarInfo>().FundsPremium);
		// The bought lot leaves the market list.
		Assert.IsFalse(Enumerable.Range(0, lots.ItemsCount).Any(i => lots.GetItem(i).MarketItem.InventoryItem.Id == lot.InventoryItem.Id));

		// A second lot, bought after the storage was looked at with the first, is marked new there.
		inventory.Storage();
		Engine.Run(1f);
		inventory.Market();
		Engine.Run(1f);
		lots = inventory.NDataNewStorage.Market.MarketItemList;
		var second = lots.GetItem(0).MarketItem;
		inventory.Action1();
		Engine.Run(1f);
		InventoryItem bought = Settings.Profile.InventoryItems.Single(item => item.Id == second.InventoryItem.Id);
		inventory.Storage();
		Engine.Run(1f);
		Assert.IsTrue(Card(inventory.NDataNewStorage.Storage, bought.Id).IsNewItem);
	}
	[Test]
	public void TheMarketOpenedOnTheBoostersFallsBackToTheBlueprintsAndListsOnlyThem()
	{
		var inventory = OpenInventory();
		inventory.Storage();
		Engine.Run(1f);
		inventory.Boosters();
		Engine.Run(1f);
		inventory.Market();
		Engine.Run(1f);

		// The Boosters section has no market of its own, so the Market tab switches to Blueprints.
		Assert.AreEqual((int)InventorySectionType.Blueprints, inventory.NDataNewStorage.CurrentSection);
		var lots = inventory.NDataNewStorage.Market.MarketItemList.Items;
		Assert.IsNotEmpty(lots);
		Assert.IsTrue(lots.All(card => card.InventoryItem.__isset.upgradeBlueprint));
	}

	[Test]
	public void BuyingALotWithAFullStorageBuysAStorageSlotWithIt()
	{
		// Fills the storage until no slot is free, so the next purchase needs a new slot.
		while (Settings.Profile.FreeStorageSlotsCount > 0)
			GiveBlueprint();
		Settings.Profile.PremiumFunds = 1000;
		var inventory = OpenInventory();
		var lot = inventory.NDataNewStorage.Market.MarketItemList.GetItem(0).MarketItem;

		inventory.Action1();
		Engine.Run(1f);
		uiManager.GetScreen<VMBuySlotPopup>().OnBuyPressed();
		Engine.Run(1f);

		Assert.IsTrue(Settings.Profile.InventoryItems.Any(item => item.Id == lot.InventoryItem.Id));
		Assert.AreEqual(0, Settings.Profile.FreeStorageSlotsCount);
		// 50 is the slot's price here; the player pays the slot and the lot together.
		Assert.AreEqual(1000 - 50 - lot.Price.PremiumAmount, Settings.Profile.PremiumFunds);
	}

	private InventoryItem GiveBlueprint()
	{
		var item = DependencyInjector.Resolve<OfflineModeManager>().CreateBlueprintInventoryItem(Settings.Profile.PlayerCars.CurrentCar);
		Settings.Profile.InventoryItems.Add(item);
		return item;
	}

	private static NDataMarketItem Card(NDataMarketList list, int inventoryItemId)
	{
		// Cards without an item are skipped; gives null when no card holds the id.
		return list.MarketItemList.Items.FirstOrDefault(card => card.InventoryItem != null && card.InventoryItem.Id == inventoryItemId);
	}

	[Test]
	public void SaleTabBuysASlotAnItemPutOnSaleShowsThereAndARecallBringsItBack()
	{
		var blueprint = GiveBlueprint();
		Settings.Profile.PremiumFunds = 1000;
		var inventory = OpenInventory();

		inventory.Sale();
		Engine.Run(1f);
		var sale = inventory.NDataNewStorage.Sale;
		int slots = Settings.Profile.MarketPurchasedSlots;
		int emptySlots = sale.MarketItemList.Items.Count(card => card.SlotType == ItemSlotType.EmptySlot);
		// Tapping the last locked card buys a sale slot, which turns into one more empty slot.
		sale.MarketItemList.Items.Last(card => card.SlotType == ItemSlotType.LockedSlot).SelectThisMarketItem();
		Engine.Run(1f);
		Assert.AreEqual(slots + 1, Settings.Profile.MarketPurchasedSlots);
		Assert.Less(Settings.Profile.PremiumFunds, 1000);
		Assert.AreEqual(emptySlots + 1, sale.MarketItemList.Items.Count(card => card.SlotType == ItemSlotType.EmptySlot));

		inventory.Storage();
		Engine.Run(1f);
		Card(inventory.NDataNewStorage.Storage, blueprint.Id).SelectThisMarketItem();
		// On the Storage tab, Action2 opens the sell popup for the selected card.
		inventory.Action2();
		Engine.Run(1f);
		// Putting the blueprint on auction takes it out of the storage.
		uiManager.GetScreen<VMStorageSell>().PutOnAuction();
		Engine.Run(1f);
		Assert.IsFalse(Settings.Profile.InventoryItems.Any(item => item.Id == blueprint.Id));
		Assert.AreEqual(blueprint.Id, Settings.Profile.MarketItemsOnSale.Single().InventoryItem.Id);

		inventory.Sale();
		Engine.Run(1f);
		Assert.IsNotNull(Card(sale, blueprint.Id));
		int gold = Settings.Profile.PremiumFunds;
		// Action1 on the Sale tab recalls the lot; a recall may cost gold but never pays any.
		inventory.Action1();
		Engine.Run(1f);
		Assert.IsEmpty(Settings.Profile.MarketItemsOnSale);
		Assert.IsTrue(Settings.Profile.InventoryItems.Any(item => item.Id == blueprint.Id));
		Assert.IsNull(Card(sale, blueprint.Id));
		Assert.LessOrEqual(Settings.Profile.PremiumFunds, gold);
	}

	[Test]
	public void ALotWithoutAFreeSaleSlotBuysOneAndTheSellPopupShowsTheBlueprintsCashPrice()
	{
		var blueprint = GiveBlueprint();
		var inventory = OpenInventory();
		inventory.Storage();
		Engine.Run(1f);
		Card(inventory.NDataNewStorage.Storage, blueprint.Id).SelectThisMarketItem();
		inventory.Action2();
		Engine.Run(1f);
		var sell = uiManager.GetScreen<VMStorageSell>();
		Price price = EVTELIX.Upgrade.GetBlueprintSalePrice(Settings.Cars[blueprint.UpgradeBlueprint.CarId], blueprint.UpgradeBlueprint);
		// The popup shows the blueprint's cash Amount, not a gold price.
		Assert.AreEqual(price.Amount.ToString(), sell.GetComponentsInChildren<UILabel>(true).Single(label => label.name == "priceLabel").text);

		// A new player holds no sale slot: short of its gold, the lot stays in the storage.
		int slots = Settings.Profile.MarketPurchasedSlots;
		Settings.Profile.PremiumFunds = 0;
		sell.PutOnAuction();
		Engine.Run(1f);
		// With no free sale slot, putting on auction first offers to buy one.
		uiManager.GetScreen<VMBuySlotPopup>().OnBuyPressed();
		Engine.Run(1f);
		Assert.IsNotNull(uiManager.GetScreen<VMNotEnoughFunds>());
		Assert.IsTrue(Settings.Profile.InventoryItems.Any(item => item.Id == blueprint.Id));
		Assert.AreEqual(slots, Settings.Profile.MarketPurchasedSlots);
		uiManager.GetScreen<VMNotEnoughFunds>().OnBackPressed();
		Engine.Run(1f);

		Settings.Profile.PremiumFunds = 100;
		sell.PutOnAuction();
		Engine.Run(1f);
		uiManager.GetScreen<VMBuySlotPopup>().OnBuyPressed();
		Engine.Run(1f);
		Assert.AreEqual(blueprint.Id, Settings.Profile.MarketItemsOnSale.Single().InventoryItem.Id);
		Assert.AreEqual(slots + 1, Settings.Profile.MarketPurchasedSlots);
		// 100 gold less the slot's 50 leaves 50; listing the blueprint costs nothing more.
		Assert.AreEqual(50, Settings.Profile.PremiumFunds);
	}

	[Test]
	public void StorageListsItemsSellsOneAndInstallsAnother()
	{
		var sold = GiveBlueprint();
		var installed = GiveBlueprint();
		var inventory = OpenInventory();

		inventory.Storage();
		Engine.Run(1f);
		var storage = inventory.NDataNewStorage.Storage;
		Assert.IsNotNull(Card(storage, sold.Id));
		Assert.IsNotNull(Card(storage, installed.Id));

		int funds = Settings.Profile.PremiumFunds;
		Card(storage, sold.Id).SelectThisMarketItem();
		inventory.Action2();
		Engine.Run(1f);
		uiManager.GetScreen<VMStorageSell>().Sell();
		Engine.Run(1f);
		Assert.IsFalse(Settings.Profile.InventoryItems.Any(item => item.Id == sold.Id));
		Assert.IsNull(Card(storage, sold.Id));

		Card(storage, installed.Id).SelectThisMarketItem();
		inventory.Action1();
		// Installing leaves the inventory for the upgrades screen; the longer run lets that change
		// finish.
		Engine.Run(2f);
		var upgrades = uiManager.GetScreen<UpgradesScreenController>();
		Assert.IsNotNull(upgrades);
		Assert.IsNull(uiManager.GetScreen<VMNewStorage>());
	}

	[Test]
	public void TappingTheStoragesLockedCardBuysASlotForGoldAndRefusesWithoutIt()
	{
		var inventory = OpenInventory();
		inventory.Storage();
		Engine.Run(1f);
		int slots = Settings.Profile.InventorySlotsAvailable;
		int gold = Settings.Profile.PremiumFunds;
		// Storage cards are numbered from 0, so card number slots is the first locked one.
		Tap("StorageCard " + slots);
		Assert.AreEqual(slots + 1, Settings.Profile.InventorySlotsAvailable);
		Assert.Less(Settings.Profile.PremiumFunds, gold);

		Settings.Profile.PremiumFunds = 0;
		// Without gold, the next locked card adds no slot and opens the not-enough-funds screen.
		Tap("StorageCard " + (slots + 1));
		Assert.AreEqual(slots + 1, Settings.Profile.InventorySlotsAvailable);
		Assert.IsNotNull(uiManager.GetScreen<VMNotEnoughFunds>());
	}

	private static void Tap(string card)
	{
		// GameObject.Find only finds active objects, so a hidden card counts as missing.
		var row = GameObject.Find(card);
		Assert.IsNotNull(row, card);
		UICamera.Tap(row);
		Engine.Run(1f);
	}

	[Test]
	public void BackLeavesTheInventoryForTheGarage()
	{
		var inventory = OpenInventory();
		inventory.OnBackPressed();
		Engine.Run(2f);
		Assert.IsNull(uiManager.GetScreen<VMNewStorage>());
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());
	}
}
