/*
 * NUnit tests for RaceHintsHelper.GetHintId, which picks a hint string from a player car and a
 * race's details. SetUp builds a baseline where no specific hint applies. That baseline has
 * offline settings with a fresh profile, a stock car with empty upgrades and details, a player car
 * linked to that stock car, and a race with a perfect start and no gear entries. On this baseline
 * the helper returns "RaceHintGeneric". Each test changes one condition on the car, race or
 * profile and checks which hint id results.
 */
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Profile = EVTELIX.Profile;
using Upgrades = EVTELIX.Network.Thrift.Model.Upgrades;
using NUnit.Framework;

[TestFixture]
public class RaceHintsHelperTest
{

  private Settings settings;
  private RaceHintsHelper helper;  
  private EVTELIX.PlayerCars.PlayerCar car;
  private RaceDetails race;

  [SetUp]
  public void Init()
  {
    settings = new OfflineSettings();
    settings.Profile = new Profile(settings, 0);
    // The new settings overwrite the previous test's entry in the injector's shared component
    // table before the helper is created, so profile changes from one test cannot carry into the
    // next.
    DependencyInjector.components[typeof(Settings)] = settings;
    helper = new RaceHintsHelper();
    
    EVTELIX.Cars.Car stockCar = new EVTELIX.Cars.Car(new EVTELIX.Network.Thrift.Model.Car());
    // The player car refers to the stock car only through this id. UpgradeRequired reaches the
    // stock car's upgrades through car.StockCar.
    stockCar.Id = -1;
    stockCar.Upgrades = new Upgrades();
    stockCar.Details = new CarDetails();
    
    EVTELIX.Cars cars = new EVTELIX.Cars();
    cars.AddCar(stockCar);

    EVTELIX.Network.Thrift.Model.PlayerCar playerCar = new EVTELIX.Network.Thrift.Model.PlayerCar();
    playerCar.CarId = stockCar.Id;
    car = new EVTELIX.PlayerCars.PlayerCar(cars, playerCar);
    car.Details = new CarDetails();

    

    race = new RaceDetails();
    race.GearQuality = new List<Quality>();
    // A PERFECT start and an empty gear-quality list keep the launch and shifting hints from
    // matching in the baseline.
    race.StartQuality = Quality.PERFECT;
  }  


  [Test]
  public void EngineBlown()
  {
      car.EngineBlown = true;
      Assert.That(helper.GetHintId(car, race), Is.EqualTo("EngineBlown"));
  }

  [Test]
  public void UnusedNitro()
  {
    car.Details.NitroDurationInMillis = 10;
    car.Details.NitroTorqueBonus = 10;

    // With no crew set, the nitro hint comes in its variant without a test driver. Adding a RACER
    // crew member switches it to the "WithTestDriver" variant.
    Assert.That(helper.GetHintId(car, race), Is.EqualTo("UnusedNitroWithoutTestDriver"));

    settings.Profile.Crew = new Dictionary<CrewSpeciality, CrewMember>();
    settings.Profile.Crew[CrewSpeciality.RACER] = new CrewMember();
    
    Assert.That(helper.GetHintId(car, race), Is.EqualTo("UnusedNitroWithTestDriver"));
  }
  
  [Test]
  public void ImpreciseShifting()
  {
      // A one-element array gives a single gear entry holding Quality's default value.
      race.GearQuality = new Quality[1].ToList();      
      Assert.That(helper.GetHintId(car, race), Is.EqualTo("ImpreciseShifting"));
  }

  [Test]
  public void BadLaunch()
  {
      race.StartQuality = Quality.POOR;
      Assert.That(helper.GetHintId(car, race), Is.EqualTo("BadLaunch"));
  }

  [Test]
  public void UpgradeRequired()
  {
    car.StockCar.Upgrades.Engine = new UpgradeAssembly();
    car.StockCar.Upgrades.Engine.Unit_1 = new UpgradeAttributes();
    OfflineModeManager.SetPrice(car.StockCar.Upgrades.Engine.Unit_1, new Price() {Amount = 1}, UpgradeBlueprintType.WHITE);
    // Unlocking UPGRADE_OBSOLETE is part of the setup for every expected id here. The engine
    // unit's install price is 1, and funds start at 0.
    settings.Profile.Locks.UnlockedContent.Add(EVTELIX.Network.Thrift.Model.UnlockableContent.UPGRADE_OBSOLETE);

    Assert.That(helper.GetHintId(car, race), Is.EqualTo("UpgradeRequiredNotEnoughFunds"));

    // With funds raised to 1, exactly the price, the hint turns to "UpgradeRequiredEnoughFunds".
    settings.Profile.Funds = 1;
    Assert.That(helper.GetHintId(car, race), Is.EqualTo("UpgradeRequiredEnoughFunds"));

    car.StockCar.Upgrades.Engine.Unit_1.InstallPrice[UpgradeBlueprintType.WHITE].Consumables = new Dictionary<Consumable, int>();
    // Adding a required kit the profile does not hold turns the hint to the consumables variant,
    // even though funds still cover the price.
    car.StockCar.Upgrades.Engine.Unit_1.InstallPrice[UpgradeBlueprintType.WHITE].Consumables[Consumable.CHASSIS_UPGRADE_KIT] = 1;     
    Assert.That(helper.GetHintId(car, race), Is.EqualTo("UpgradeRequiredNotEnoughConsumables"));
  }
  
  [Test]
  public void TooMuchWheelSlipping()
  {
      race.WheelSlipTicks = 1000;      
      Assert.That(helper.GetHintId(car, race), Is.EqualTo("TooMuchWheelSlipping"));
  }

  [Test]
  public void TuningRequired()
  {      
      settings.Profile.Locks.UnlockedContent.Add(EVTELIX.Network.Thrift.Model.UnlockableContent.GEARBOX_TUNING);
      Assert.That(helper.GetHintId(car, race), Is.EqualTo("TuningRequired"));
  }

  [Test]
  public void RevLimiterTuningRequired()
  {      
      settings.Profile.Locks.UnlockedContent.Add(EVTELIX.Network.Thrift.Model.UnlockableContent.OVERREV_LIMITER);
      // With a gearbox tuning already active and the over-rev limiter unlocked, the expected hint
      // is the rev-limiter one rather than the general tuning one.
      car.ActiveTuning = new GearboxTuning();
      Assert.That(helper.GetHintId(car, race), Is.EqualTo("RevLimiterTuningRequired"));
  }

  [Test]
  public void IfNoHintsTypicalGenericOneIsReturned()
  {
      Assert.That(helper.GetHintId(car, race), Is.EqualTo("RaceHintGeneric"));
  }
}
