using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// The market's lots for the current car and its filter; a storage card of an
/// improver, with its name and its sell price.
/// </summary>
[TestFixture]
public class MarketTest
{
	private OfflineSettings settings;

	[SetUp]
	public void PlayerWithOneCar()
	{
		settings = new OfflineSettings();
		// Only MODIFY_2 has a sale price (7 gold), which the improver card must show.
		var upgrades = new EVTELIX.Network.Thrift.Model.Upgrades
		{
			ImproverSalePrice = new Dictionary<UpgradeBlueprintImproverType, Price> { { UpgradeBlueprintImproverType.MODIFY_2, new Price { PremiumAmount = 7 } } }
		};
		settings.Cars.AddCar(new EVTELIX.Cars.Car(new Car { Id = 1, Class = CarClass.FUN, Tier = Tier.STREET, Upgrades = upgrades }));
		var profile = new EVTELIX.Profile(settings, 7);
		// Player car 11 is the player's copy of stock car 1 and is also the current car.
		profile.PlayerCars.Update(new EVTELIX.Network.Thrift.Model.PlayerCars
		{
			CurrentCarId = 11,
			Items = new List<PlayerCar> { new PlayerCar { Id = 11, CarId = 1 } }
		});
		settings.Profile = profile;
		DependencyInjector.ReplaceComponent<Settings>(settings);
	}

	[Test]
	public void MarketLotsOfTheCurrentCarAreNarrowedByTheFilter()
	{
		var offline = new OfflineModeManager();
		// Injection hands the manager the Settings put in place in SetUp.
		DependencyInjector.InjectObject(offline);
		List<MarketItem> lots = offline.CreateMarketItems(settings.Profile.PlayerCars.CurrentCar);
		// Only blueprint lots are kept; there must be one for each UpgradeCategory.
		lots = lots.Where(lot => lot.InventoryItem.__isset.upgradeBlueprint).ToList();
		Assert.That(lots.Count, Is.EqualTo(Enum.GetValues(typeof(UpgradeCategory)).Length));
		Assert.That(lots.All(lot => lot.InventoryItem.UpgradeBlueprint.CarId == 1 && lot.Price.PremiumAmount > 0), Is.True);

		var filter = new BlueprintFilter();
		filter.AddCategoryToFilter(UpgradeCategory.TIRES);
		filter.AddCategoryToFilter(UpgradeCategory.ENGINE);
		Assert.That(filter.HasFilters(), Is.True);
		List<MarketItem> shown = filter.FilterItems(lots);
		// A filter with two categories shows exactly those two, in any order.
		Assert.That(shown.Select(lot => lot.InventoryItem.UpgradeBlueprint.Category), Is.EquivalentTo(new[] { UpgradeCategory.TIRES, UpgradeCategory.ENGINE }));

		filter.ClearFilter();
		Assert.That(filter.FilterItems(lots).Count, Is.EqualTo(lots.Count));
		// All blueprint lots fall in the Blueprints section and none in ReRolls.
		Assert.That(BlueprintFilter.FilterBySection(lots, InventorySectionType.Blueprints).Count, Is.EqualTo(lots.Count));
		Assert.That(BlueprintFilter.FilterBySection(lots, InventorySectionType.ReRolls), Is.Empty);
	}

	[Test]
	public void StorageImproverCardShowsItsNameAndSellPrice()
	{
		var improver = new InventoryItem { Id = 5, UpgradeBlueprintImprover = new UpgradeBlueprintImprover { Type = UpgradeBlueprintImproverType.MODIFY_2, CarId = 1 } };
		var card = new NDataMarketItem(improver, settings.Cars[1], null, null);

		Assert.That(card.SellPrice, Is.EqualTo(7));
		Assert.That(card.NodeName, Is.EqualTo(Localization.Get("labelNewMechanicModifierName")));
		Assert.That(BlueprintFilter.FilterBySection(new List<NDataMarketItem> { card }, InventorySectionType.ReRolls).Single(), Is.SameAs(card));
		// An improver is a redrawer and not an upgrader, which puts its card in ReRolls.
		Assert.That(improver.IsRedrawer() && !improver.IsUpgrader(), Is.True);
	}
}
