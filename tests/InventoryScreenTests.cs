using System.Linq;
using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// Jobs 27 to 29 through the start's own wiring, on the inventory screen (VMNewStorage) a new
/// player opens from the garage: the market tab's lots and a purchase; an item put on sale and
/// recalled; the bank's pending item claimed into storage.
/// </summary>
public class InventoryScreenTests : StartedGame
{
	private UIManager uiManager;

	[SetUp]
	public void LogIn()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
	}

	private VMNewStorage OpenInventory()
	{
		VMNewStorage inventory = null;
		uiManager.GetScreen<VMGarageMain>().CloseScreen(() => inventory = uiManager.Open<VMNewStorage>());
		Engine.Run(2f);
		Assert.IsNotNull(inventory);
		return inventory;
	}

	[Test]
	public void MarketTabListsOtherRacersLotsAndBuysOne()
	{
		var inventory = OpenInventory();
		Assert.AreEqual((int)InventoryTabType.Market, inventory.NDataNewStorage.CurrentMainTab);
		var lots = inventory.NDataNewStorage.Market.MarketItemList;
		Assert.Greater(lots.ItemsCount, 0);

		var lot = lots.GetItem(0).MarketItem;
		int funds = Settings.Profile.Funds;
		int stored = Settings.Profile.InventoryItems.Count;
		inventory.Action1();
		Engine.Run(1f);

		Assert.AreEqual(stored + 1, Settings.Profile.InventoryItems.Count);
		Assert.IsTrue(Settings.Profile.InventoryItems.Any(item => item.Id == lot.InventoryItem.Id));
		Assert.AreEqual(funds - lot.Price.Amount, Settings.Profile.Funds);
		Assert.IsFalse(Enumerable.Range(0, lots.ItemsCount).Any(i => lots.GetItem(i).MarketItem.InventoryItem.Id == lot.InventoryItem.Id));
	}
}
