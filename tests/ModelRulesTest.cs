using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using Thrift.Collections;

[TestFixture]
public class ModelRulesTest
{
	[Test]
	public void CarUnlocksComeFromTheProfilesAchievementTableVersion()
	{
		var config = new Config
		{
			AchievementLevels = new List<AchievementLevel>
			{
				new AchievementLevel { Level = 2, Version = 1, UnlockCars = new THashSet<int> { 10 } },
				new AchievementLevel { Level = 5, Version = 1, UnlockCars = new THashSet<int> { 20 } },
				new AchievementLevel { Level = 5, Version = 2, UnlockCars = new THashSet<int> { 20, 10 } },
				new AchievementLevel { Level = 3, Version = 3, UnlockCars = new THashSet<int> { 20 } },
			}
		};

		// With version 2 the version-3 row is ignored: car 10 unlocks at level 2, its lowest
		// level, and car 20 at level 5.
		Dictionary<int, int> unlocks = config.CarsUnlocksByAchievementLevels(2);

		Assert.That(unlocks[10], Is.EqualTo(2));
		Assert.That(unlocks[20], Is.EqualTo(5));
		// Of the two level-5 rows, the lookup returns the one with the asked version.
		Assert.That(config.GetAchievementLevel(5, 2).Version, Is.EqualTo(2));
		// With version 3, the level-3 row brings car 20 forward from level 5 to level 3.
		Assert.That(config.CarsUnlocksByAchievementLevels(3)[20], Is.EqualTo(3));
	}

	[Test]
	public void InstalledUpgradeRaisesPowerByItsShareAndRemovingItLowersTheRank()
	{
		var settings = new OfflineSettings();
		EVTELIX.Cars.Car stockCar = new EVTELIX.Cars.Car(new Car
		{
			Id = 1,
			Details = new CarDetails { Mass = 1000, MaxTorque = 300, MaxTorqueRPM = 5000, TorqueCurveSamples = new List<TorqueCurveSample>() },
			Upgrades = new EVTELIX.Network.Thrift.Model.Upgrades
			{
				Engine = new UpgradeAssembly { Unit_1 = new UpgradeAttributes { Power = 10, DefaultSchema = 0 } },
				Potential = new Potential { StockRank = 100, MaxRank = 200 },
			}
		});
		settings.Cars.AddCar(stockCar);
		var playerCar = new EVTELIX.PlayerCars.PlayerCar(settings.Cars, new PlayerCar
		{
			Id = 5,
			CarId = 1,
			PurchasedUpgrades = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>>
			{
				{ UpgradeCategory.ENGINE, new Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>> { { UpgradeUnit.UNIT_1, new Dictionary<int, PlayerCarUpgrade> { { 9, new PlayerCarUpgrade { Schema = 31 } } } } } }
			},
			ActiveUpgrades = new Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>> { { UpgradeCategory.ENGINE, new Dictionary<UpgradeUnit, int> { { UpgradeUnit.UNIT_1, 9 } } } }
		});
		float stockPower = EVTELIX.Upgrades.UpgradeResult.For(stockCar).Power;

		// An active engine unit-1 upgrade with Power 10 raises power by a tenth: stock × 1.1.
		Assert.That(playerCar.GetActiveUpgradesResult().Power, Is.EqualTo(stockPower * 1.1f).Within(0.01f));
		int rank;
		// A null upgrade for the slot asks for the effect of removing the installed one.
		List<Upgrade.Parameter> removal = Upgrade.GetAffections(playerCar, UpgradeCategory.ENGINE, UpgradeUnit.UNIT_1, null, out rank);
		Assert.That(removal[0].Attribute, Is.EqualTo(UpgradeAttribute.POWER));
		Assert.That(removal[0].ActiveDifference, Is.EqualTo(-stockPower * 0.1f).Within(0.01f));
		Assert.That(removal[0].GetPositiveness(), Is.False);
		// Removing the upgrade lowers the rank by 10.
		Assert.That(rank, Is.EqualTo(-10));
	}

	[Test]
	public void ScalingAPriceFromTheListLeavesTheListAsItIs()
	{
		var settings = new OfflineSettings();
		settings.SetPrice(7, new Price { PremiumAmount = 5 });
		// Scaling the price that is returned must not reach the stored one, so the next GetPrice
		// still gives 5.
		settings.GetPrice(7).PremiumAmount *= 3;
		Assert.That(settings.GetPrice(7).PremiumAmount, Is.EqualTo(5));
	}
}
