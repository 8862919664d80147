using UnityEngine;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// Through the start's own wiring: a new player short of gold goes to the currency
/// shop, whose store stand-in takes no payment; the crew racer races a car and his prize is paid.
/// </summary>
public class ShopTests : StartedGame
{
	private UIManager uiManager;

	[SetUp]
	public void LogIn()
	{
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		uiManager = DependencyInjector.Resolve<UIManager>();
	}

	[Test]
	public void NotEnoughGoldOpensTheShopWhoseStoreTakesNoPayment()
	{
		// Pressing Shop in the not-enough-gold popup opens the currency shop.
		uiManager.Open<NotEnoughPremiumController>().OnShopPressed();
		Engine.Run(2f);

		var shop = uiManager.GetScreen<PremiumScreen>();
		Assert.IsNotNull(shop);
		var goldPage = shop.GetComponentInChildren<PremiumShopPageGold>(true);
		// The shop opens on its gold page with the cash page hidden.
		Assert.IsTrue(goldPage.gameObject.activeSelf);
		Assert.IsFalse(shop.GetComponentInChildren<PremiumShopPageCash>(true).gameObject.activeSelf);
		var tiles = goldPage.GetComponentsInChildren<OfferTileGold>(true);
		Assert.AreEqual(2, tiles.Length);

		int gold = Settings.Profile.PremiumFunds;
		tiles[0].GetComponent<LobbyPremiumOfferTile>().OnClick();
		Engine.Run(2f);
		// The store completes no purchase: the gold is unchanged and nothing is marked as bought.
		Assert.AreEqual(gold, Settings.Profile.PremiumFunds);
		Assert.IsFalse(shop.SomethingPurchased);
	}

	[Test]
	public void CrewRacerRacesTheCarAndHisPrizeIsPaid()
	{
		DependencyInjector.Resolve<OfflineModeManager>().InitCrewMemberRacer();
		// 100 gold is enough for the speed-up, which costs 5 and leaves 95.
		Settings.Profile.PremiumFunds = 100;
		int funds = Settings.Profile.Funds;
		var racer = uiManager.Open<CrewRacerScreen>();
		Engine.Run(1f);

		racer.OnStartPressed();
		Engine.Run(1f);
		var crewManager = DependencyInjector.Resolve<CrewManager>();
		Assert.AreEqual(Settings.Profile.PlayerCars.CurrentCar.Id, crewManager.CrewRacerActiveCarId);
		Assert.IsFalse(crewManager.HasRacerReward());

		racer.OnSpeedUpPressed();
		Engine.Run(2f);
		Assert.AreEqual(95, Settings.Profile.PremiumFunds);
		// The prize of 1000 credits also shows in the top bar's context.
		Assert.AreEqual(funds + 1000, Settings.Profile.Funds);
		Assert.AreEqual(funds + 1000, N2ORootContext.GetContext<NDataTopCarInfo>().Funds);
		Assert.IsNotNull(uiManager.GetScreen<RewardPopupScreen>());
		Assert.IsNull(crewManager.GetCrewRacerActiveWork());

		// The reward taken, his screen offers the start again, not the speed-up.
		uiManager.GetScreen<RewardPopupScreen>().OnClick();
		Engine.Run(1f);
		var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
		// The buttons are private fields, so reflection reads them.
		Assert.IsTrue(((GameObject)typeof(CrewRacerScreen).GetField("startButton", flags).GetValue(racer)).activeSelf);
		Assert.IsFalse(((GameObject)typeof(CrewRacerScreen).GetField("speedUpButton", flags).GetValue(racer)).activeSelf);
	}
}
