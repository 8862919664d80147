using System.Linq;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;
using UnityEngine;

/// <summary>
/// Through the start's own wiring: the crew's mechanic draws a new blueprint for
/// the current car, which goes to the storage (or, full, the bank), and his job is sped up; an improver card bought on
/// the market upgrades a blueprint at the mechanic; the older promoter screen creates a consumable
/// event for the current car.
/// </summary>
public class CrewScreensTests : StartedGame
{
	private UIManager uiManager;

	[SetUp]
	public void LogIn()
	{
		uiManager = NewPlayerInTheGarage();
		Settings.Profile.PremiumFunds = 100;
	}

	[Test]
	public void MechanicDrawsABlueprintIntoTheStorageAndTheJobIsSpedUp()
	{
		OpenCrew().OnMechanic();
		Engine.Run(1f);
		var mechanic = uiManager.GetScreen<VMMechanicCommon>();

		mechanic.CreateBlueprint();
		Engine.Run(1f);
		UpgradeBlueprint drawn = Settings.Profile.InventoryItems.Single().UpgradeBlueprint;
		Assert.AreEqual(Settings.Profile.PlayerCars.CurrentCar.StockCar.Id, drawn.CarId);
		var crewMember = Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC);
		Assert.Greater(crewMember.CooldownInSeconds, 0);

		mechanic.SpeedUp();
		Engine.Run(1f);
		Assert.AreEqual(0, Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC).CooldownInSeconds);
	}
	[Test]
	public void FinishedMechanicWorkIsClaimedFromTheCrewScreen()
	{
		// The mechanic's blueprint work ended a while ago and waits to be claimed.
		Settings.Profile.Crew[CrewSpeciality.MECHANIC] = new CrewMember
		{
			Speciality = CrewSpeciality.MECHANIC,
			LastUseTime = DateUtils.ToUnixTimestamp(System.DateTime.Now) - 100,
			CooldownInSeconds = 30,
			MechanicDetails = new CrewMechanicDetails { WorkType = CrewMechanicWorkType.BLUEPRINT_CREATE }
		};
		int funds = Settings.Profile.Funds;

		var crew = uiManager.Open<VMCrew>();
		Engine.Run(1f);
		crew.OnMechanic();
		Engine.Run(1f);
		Assert.IsNotNull(uiManager.GetScreen<VMMechanicResults>());
		Assert.IsNull(Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC).MechanicDetails);
		Assert.AreEqual(CrewMechanicWorkType.BLUEPRINT_CREATE, Settings.Profile.LastMechanicDetails.WorkType);
		Assert.AreEqual(funds, Settings.Profile.Funds);
		Assert.IsNotNull(Settings.Profile.PlayerCars.CurrentCar);
	}

	/// <summary>
	/// The bank as a player reaches it: the mechanic's blueprints fill the storage and the last two
	/// wait in the bank, whose claim buys a slot for gold with the first; the second, once a stored
	/// blueprint is sold, goes into the freed slot.
	/// </summary>
	[Test]
	public void BlueprintsDrawnWithAFullStorageWaitInTheBankUntilASlotIsBoughtOrFreed()
	{
		OpenCrew().OnMechanic();
		Engine.Run(1f);
		var mechanic = uiManager.GetScreen<VMMechanicCommon>();
		for (int slots = Settings.Profile.InventorySlotsAvailable + 2; slots > 0; slots--)
		{
			mechanic.CreateBlueprint();
			Engine.Run(1f);
			mechanic.SpeedUp();
			Engine.Run(1f);
		}
		Assert.AreEqual(2, Settings.Profile.PendingInventoryItems.Count);
		mechanic.OnBackPressed();
		Engine.Run(1f);
		uiManager.GetScreen<VMCrew>().OnBackPressed();
		Engine.Run(1f);
		uiManager.GetScreen<MapMainScreenController>().OnBackPressed();
		Engine.Run(3f);
		uiManager.GetScreen<VMGarageMain>().Market();
		Engine.Run(2f);
		var inventory = uiManager.GetScreen<VMNewStorage>();
		inventory.Bank();
		Engine.Run(1f);
		inventory.Action1();
		Engine.Run(1f);
		uiManager.GetScreen<VMBuySlotPopup>().OnBuyPressed();
		Engine.Run(1f);
		InventoryItem last = Settings.Profile.PendingInventoryItems.Single();
		Assert.AreEqual(50, Settings.Profile.PremiumFunds);

		inventory.Storage();
		Engine.Run(1f);
		inventory.NDataNewStorage.Storage.MarketItemList.GetItem(0).SelectThisMarketItem();
		inventory.Action2();
		Engine.Run(1f);
		uiManager.GetScreen<VMStorageSell>().Sell();
		Engine.Run(1f);
		inventory.Bank();
		Engine.Run(1f);
		inventory.Action1();
		Engine.Run(1f);
		Assert.IsEmpty(Settings.Profile.PendingInventoryItems);
		Assert.IsTrue(Settings.Profile.InventoryItems.Any(item => item.Id == last.Id));
		Assert.AreEqual(50, Settings.Profile.PremiumFunds);
	}

	[Test]
	public void AnImproverCardBoughtOnTheMarketHasTheMechanicUpgradeABlueprint()
	{
		Settings.Profile.PremiumFunds = 500;
		uiManager.GetScreen<VMGarageMain>().Market();
		Engine.Run(2f);
		var inventory = uiManager.GetScreen<VMNewStorage>();
		// A blueprint of two plus points, which the upgrade card takes.
		inventory.NDataNewStorage.Market.MarketItemList.Items.First(lot => lot.InventoryItem.UpgradeBlueprint.PlusPoints == 2).SelectThisMarketItem();
		inventory.Action1();
		Engine.Run(1f);
		inventory.Upgrades();
		Engine.Run(1f);
		inventory.Action1();
		Engine.Run(1f);
		InventoryItem blueprint = Settings.Profile.InventoryItems.Single(item => item.__isset.upgradeBlueprint);
		InventoryItem improver = Settings.Profile.InventoryItems.Single(item => item.__isset.upgradeBlueprintImprover);
		Assert.AreEqual(UpgradeBlueprintImproverType.UPGRADE_2, improver.UpgradeBlueprintImprover.Type);

		// The card is applied in the storage: a press on the blueprint with nothing chosen does
		// nothing, then the blueprint it goes on is chosen and the mechanic takes both.
		inventory.Storage();
		Engine.Run(1f);
		inventory.Action3();
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<VMMechanicCommon>());
		inventory.Upgrades();
		Engine.Run(1f);
		StorageCard(inventory, improver).SelectThisMarketItem();
		inventory.Action4();
		Engine.Run(1f);
		StorageCard(inventory, blueprint).SelectThisMarketItem();
		inventory.Action3();
		Engine.Run(2f);
		var mechanic = uiManager.GetScreen<VMMechanicCommon>();
		mechanic.StartImprove();
		Engine.Run(1f);
		// The card is used up, and the blueprint comes back a point higher; the mechanic rests.
		Assert.IsFalse(Settings.Profile.InventoryItems.Any(item => item.Id == improver.Id || item.Id == blueprint.Id));
		Assert.AreEqual(3, Settings.Profile.InventoryItems.Single().UpgradeBlueprint.PlusPoints);
		Assert.Greater(Settings.Profile.GetCrewMember(CrewSpeciality.MECHANIC).CooldownInSeconds, 0);
		// His back returns to the storage he was opened from, not to a crew without the map.
		mechanic.OnBackPressed();
		Engine.Run(1f);
		Assert.IsNotNull(uiManager.GetScreen<VMNewStorage>());
	}

	private static NDataMarketItem StorageCard(VMNewStorage inventory, InventoryItem item)
	{
		return inventory.NDataNewStorage.Storage.MarketItemList.Items.First(card => card.InventoryItem != null && card.InventoryItem.Id == item.Id);
	}

	/// <summary>
	/// The mechanic and the promoter rest for an hour; the game spends half of it in the
	/// background, and back on the crew screen both timers show the half hour left.
	/// </summary>
	[Test]
	public void EveryCrewTimerCatchesUpWithTheTimeSpentSuspended()
	{
		var resting = new[] { CrewSpeciality.MECHANIC, CrewSpeciality.PROMOTER };
		foreach (var speciality in resting)
			Settings.Profile.Crew[speciality] = new CrewMember { Speciality = speciality, LastUseTime = DateUtils.ToUnixTimestamp(System.DateTime.Now), CooldownInSeconds = 3600 };
		var context = (NDataCrewContext)OpenCrew().GetComponent<NguiRootContext>().GetContext();

		Engine.Pause(true);
		foreach (var speciality in resting)
			Settings.Profile.Crew[speciality].LastUseTime -= 1800;
		Engine.Pause(false);
		Engine.Run(1.5f);
		StringAssert.StartsWith("0:29:", context.Mechanic.CooldownTime);
		StringAssert.StartsWith("0:29:", context.Promoter.CooldownTime);
	}

	/// <summary>
	/// The crew, as the map's crew button opens it.
	/// </summary>
	private VMCrew OpenCrew()
	{
		uiManager.GetScreen<VMGarageMain>().Map();
		Engine.Run(3f);
		uiManager.GetScreen<MapMainScreenController>().Crew();
		Engine.Run(1f);
		return uiManager.GetScreen<VMCrew>();
	}

	[Test]
	public void ManagerSellsAPackOfTenRaces()
	{
		int races = Settings.Profile.ManagerRacesCount;
		OpenCrew().OnManager();
		Engine.Run(1f);
		var manager = uiManager.GetScreen<VMCrewAgent>();

		manager.On10RacesClicked();
		manager.OnAcceptClicked();
		Engine.Run(2f);
		Assert.AreEqual(races + 10, Settings.Profile.ManagerRacesCount);
		Assert.AreEqual(100 - Settings.GetPrice(EVTELIX.Network.Thrift.Model.network_commonConstants.CREW_MANAGER_10_RACES_PRICE_ID).PremiumAmount, Settings.Profile.PremiumFunds);
		Assert.AreEqual(Settings.Profile.PremiumFunds, N2ORootContext.GetContext<NDataTopCarInfo>().FundsPremium);
	}

	[Test]
	public void GarageRepairsTheBlownEngineForItsCostAndTheCashMissingForGold()
	{
		var car = Settings.Profile.PlayerCars.CurrentCar;
		car.EngineBlown = true;
		car.ThriftPlayerCar.EngineBlownRepairCost = 300;
		Settings.Profile.Funds = 1000;

		uiManager.GetScreen<VMGarageMain>().Repair();
		Engine.Run(2f);
		Assert.IsFalse(Settings.Profile.PlayerCars.CurrentCar.EngineBlown);
		Assert.AreEqual(700, Settings.Profile.Funds);

		// Short of cash: the not-enough-funds dialog's OK pays the missing 200 with gold at the
		// car's price rate.
		car.EngineBlown = true;
		Settings.Profile.Funds = 100;
		uiManager.GetScreen<VMGarageMain>().Repair();
		Engine.Run(1f);
		uiManager.GetScreen<VMNotEnoughFunds>().OnOkClicked();
		Engine.Run(2f);
		Price carPrice = car.StockCar.PurchasePrice;
		Assert.IsFalse(Settings.Profile.PlayerCars.CurrentCar.EngineBlown);
		Assert.AreEqual(0, Settings.Profile.Funds);
		Assert.AreEqual(100 - (int)System.Math.Ceiling(200.0 * carPrice.PremiumAmount / carPrice.Amount), Settings.Profile.PremiumFunds);
		Assert.AreEqual(Settings.Profile.PremiumFunds, N2ORootContext.GetContext<NDataTopCarInfo>().FundsPremium);
	}

	/// <summary>
	/// The promoter rests after a job: he brings back the race club once it has been raced, the
	/// open map races it again, and when he is asked once more, his wake-up dialog opens; woken for
	/// gold, he brings it back.
	/// </summary>
	[Test]
	public void PromoterRestsAfterBringingBackTheRaceClub()
	{
		OpenTheMap();
		GameEvent club = Settings.Profile.PlayerCars.CurrentCar.FindEventByType(EventType.CLAN_TOURNAMENT);
		uiManager.GetScreen<VMMapPanel>().OnPinClick(EventType.CLAN_TOURNAMENT);
		Engine.Run(2f);
		RaceTheClub();
		// The map offers the promoter once.
		uiManager.GetScreen<GameEventsPopupScreen>().OnActionPressed();
		Engine.Run(1f);
		AcceptThePromoter();
		Assert.IsNull(uiManager.GetScreen<VMCrewCooldown>());
		Assert.IsFalse(club.IsCompleted());

		// The open map races the club he brought back, its pin still selected.
		RaceTheClub();
		uiManager.GetScreen<MapMainScreenController>().Crew();
		Engine.Run(1f);
		Object.FindObjectOfType<VMCrew>().OnPromoter();
		Engine.Run(1f);
		AcceptThePromoter();
		Assert.IsTrue(club.IsCompleted());
		int gold = Settings.Profile.PremiumFunds;
		uiManager.GetScreen<VMCrewCooldown>().OnActivationPressed();
		Engine.Run(1f);
		Assert.Less(Settings.Profile.PremiumFunds, gold);
		Assert.IsFalse(club.IsCompleted());
	}

	private void RaceTheClub()
	{
		UICamera.Tap(GameObject.Find("Button-Race"));
		DragToTheResult().OnRacePressed();
		Engine.Run(3f);
		uiManager.GetScreen<VMRaceAwardsScreen>().OnBlueprintsOkPressed();
		Engine.Run(4f);
	}

	private void AcceptThePromoter()
	{
		var promoter = uiManager.GetScreen<PromoterController>();
		promoter.SelectEvent(0);
		promoter.OnAcceptPressed();
		Engine.Run(1f);
	}

	[Test]
	public void PromoterCreatesAConsumableEventForTheCurrentCar()
	{
		// A new player has the promoter, and consumable events are open to him.
		var car = Settings.Profile.PlayerCars.CurrentCar;
		Assert.IsNull(car.FindEventByType(EventType.CONSUMABLE_TIRE_PREP));

		var promoter = uiManager.Open<VMPromoter>();
		Engine.Run(1f);
		var context = (NDataPromoterContext)promoter.GetComponent<NguiRootContext>().GetContext();
		int tirePrep = Enumerable.Range(0, context.Events.ItemsCount).First(i => context.Events.GetItem(i).Icon == "Consumable-TIRE_PREP");
		context.Events.SelectItem(tirePrep);
		Assert.IsTrue(context.EventAvailable);

		int races = Settings.Profile.PromoterRacesCount;
		promoter.OnCreateClicked();
		Engine.Run(2f);
		Assert.AreEqual(EventState.ASSIGNED, car.FindEventByType(EventType.CONSUMABLE_TIRE_PREP).State);
		Assert.Greater(Settings.Profile.PromoterRacesCount, races);
		Assert.IsNull(uiManager.GetScreen<VMPromoter>());
	}
}
