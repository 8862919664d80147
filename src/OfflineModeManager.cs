using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using Random = UnityEngine.Random;
using Profile = EVTELIX.Profile;
using Car = EVTELIX.Cars.Car;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using ThriftPlayerCar = EVTELIX.Network.Thrift.Model.PlayerCar;
using Upgrades = EVTELIX.Network.Thrift.Model.Upgrades;

/// <summary>
/// Makes up what the server would hand out in offline mode: profiles, ids and player cars built
/// from the stock cars in settings.
/// </summary>
public class OfflineModeManager
{
	/// <summary>
	/// The stock car that every new offline player starts with.
	/// </summary>
	public const string STARTER_CAR = "subaru_brz";

	[Inject]
	private Settings settings;

	[Inject]
	private CarFactory carFactory;

	private int lastId;

	/// <summary>
	/// What the starter car is worth, as the server prices every stock car (cash, and a hundredth
	/// of it in gold); the dealership does not sell it.
	/// </summary>
	private const int STARTER_CAR_PRICE = 20000;

	/// <summary>
	/// Stored profiles' starter cars name their stock car, which no server sends offline. Its price
	/// sets what missing cash costs in gold for it (PriceExtensions.SubtractMissingToPremiumIfRequired).
	/// </summary>
	private void PostConstruct()
	{
		getStockCar(STARTER_CAR).PurchasePrice = new Price { Amount = STARTER_CAR_PRICE, PremiumAmount = STARTER_CAR_PRICE / 100 };
		foreach (var offer in DEALERSHIP)
		{
			Car car = getStockCar(offer.Key);
			car.Active = true;
			car.Tier = offer.Value.Tier;
			car.Class = offer.Value.CarClass;
			car.CarClassTier = new CarClassTier { Tier = offer.Value.Tier, CarClass = offer.Value.CarClass };
			car.PurchasePrice = new Price { Amount = offer.Value.Amount, PremiumAmount = offer.Value.Amount / 100 };
			// The dealer's figures of the car are its own; the sprint times that the server's runs
			// give are not known offline.
			var stock = EVTELIX.Upgrades.UpgradeResult.For(car);
			car.CarShopStats = new CarShopStats { Power = stock.Power.ToFixedFloat(), Weight = stock.Weight.ToFixedFloat(), Grip = stock.Grip.ToFixedFloat() };
		}
	}

	private struct DealershipOffer
	{
		public Tier Tier;
		public CarClass CarClass;
		/// <summary>The cash price; the gold price is a hundredth of it.</summary>
		public int Amount;
	}

	/// <summary>
	/// The stock cars the offline dealership sells, each with its class, tier and price.
	/// </summary>
	private static readonly Dictionary<string, DealershipOffer> DEALERSHIP = new Dictionary<string, DealershipOffer>
	{
		{ "bmw_135i", new DealershipOffer { Tier = Tier.STREET, CarClass = CarClass.FUN, Amount = 25000 } },
		{ "ford_focus_rs", new DealershipOffer { Tier = Tier.STREET, CarClass = CarClass.COMPACT_SPORTS, Amount = 30000 } },
		{ "bmw_m4", new DealershipOffer { Tier = Tier.STREET, CarClass = CarClass.COMPACT_SPORTS, Amount = 60000 } },
		{ "camaro", new DealershipOffer { Tier = Tier.RACE, CarClass = CarClass.FUN, Amount = 80000 } },
	};

	/// <summary>
	/// A fresh id on each read, above every stored profile's and player car's id, so offline ids
	/// never repeat.
	/// </summary>
	public int NextId
	{
		get
		{
			foreach (var profile in settings.Profiles)
			{
				lastId = (int)System.Math.Max(lastId, profile.Id);
				foreach (var playerCar in profile.PlayerCars)
				{
					lastId = (int)System.Math.Max(lastId, playerCar.Id);
				}
			}
			return ++lastId;
		}
	}

	/// <summary>
	/// Puts the game on an offline player, as the UI tests need before they load a scene: without
	/// a current profile that has a car, a new player is registered and logged in the way the
	/// start does it (the offline client's profile with the starter car, synced and saved).
	/// </summary>
	public void EnableOfflineMode()
	{
		if (settings.Profile != null && settings.Profile.PlayerCars.CurrentCar != null)
		{
			return;
		}
		DependencyInjector.Resolve<PlayerManager>().RegisterPlayerAndLogin(null, false);
	}

	/// <summary>
	/// A new profile with no cars, no items and no password, named after its id with the game's
	/// default name prefix, as the server starts a player (OfflineSettings' START_* values): its
	/// cash and gold, the licences of the class levels the dealership sells (the highest of them
	/// its licence), the crew, the free gifts and the unlocked content, created now.
	/// </summary>
	public Profile CreateProfile()
	{
		int id = NextId;
		var profile = new Profile(settings, id, new byte[0]);
		profile.Username = network_commonConstants.DEFAULT_PLAYER_NAME_PREFIX + id;
		profile.TimeCreated = settings.CurrentServerTimestamp;
		profile.Funds = OfflineSettings.START_FUNDS;
		profile.PremiumFunds = OfflineSettings.START_PREMIUM_FUNDS;
		profile.Locks.UnlockedCarClassLevels = new Thrift.Collections.THashSet<CarClassLevel>();
		foreach (var offer in DEALERSHIP.Values)
			profile.Locks.UnlockedCarClassLevels.Add(network_commonConstants.CAR_CLASS_LEVELS[offer.Tier][offer.CarClass]);
		profile.License = (int)profile.Locks.UnlockedCarClassLevels.Max();
		profile.UserCareerStage = CareerStage.INTRO_RACE.getValue();
		foreach (UnlockableContent content in OfflineSettings.START_UNLOCKS)
			profile.Locks.UnlockedContent.Add(content);
		// As the server sends them: the storage, the bank and the lots on sale empty.
		profile.Crew = new Dictionary<CrewSpeciality, CrewMember>();
		foreach (CrewSpeciality speciality in OfflineSettings.START_CREW)
			profile.Crew[speciality] = speciality == CrewSpeciality.RACER ? CreateCrewMemberRacer() : new CrewMember { Speciality = speciality };
		// The promoter rests after each job as the offline mechanic does (30 s), waking for gold sooner.
		profile.Crew[CrewSpeciality.PROMOTER].CooldownInSeconds = 30;
		profile.InventoryItems = new List<InventoryItem>();
		profile.PendingInventoryItems = new List<InventoryItem>();
		profile.MarketItemsOnSale = new List<MarketItem>();
		// The shop's products as offered to him, with the special offers' tab.
		profile.Thrift.PurchaseProducts = new PurchaseProducts { Products = settings.PurchaseProducts.Products, SpecialTabEnabled = true };
		profile.Gifts = OfflineSettings.GIFT_COOLDOWNS.ToDictionary(gift => gift.Key, gift => new Gift
		{
			OpenTime = profile.TimeCreated + (gift.Key == GiftType.BASIC_PRIZE_BOX ? 0 : gift.Value)
		});
		return profile;
	}

	/// <summary>
	/// Gives the current profile the crew racer, free for each racer job of the config, as the
	/// server does once the player has unlocked him.
	/// </summary>
	public void InitCrewMemberRacer()
	{
		if (settings.Profile.Crew == null)
			settings.Profile.Crew = new Dictionary<CrewSpeciality, CrewMember>();
		settings.Profile.Crew[CrewSpeciality.RACER] = CreateCrewMemberRacer();
	}

	private CrewMember CreateCrewMemberRacer()
	{
		var works = new Dictionary<CrewRacerWorkType, CrewRacerWork>();
		foreach (var work in settings.Config.CrewRacerConfig.WorksConfig)
			works[work.Key] = new CrewRacerWork { WorkTimeInSeconds = work.Value.WorkTimeInSeconds };
		return new CrewMember { Speciality = CrewSpeciality.RACER, RacerDetails = new CrewRacer { Works = works } };
	}

	/// <summary>
	/// The stock car with this asset name. Offline no server sends the stock cars, so one not
	/// held yet is made and kept in settings.
	/// </summary>
	public Car getStockCar(string assetName)
	{
		var stockCar = settings.Cars.FirstOrDefault(car => car.AssetName == assetName);
		if (stockCar == null)
		{
			stockCar = CreateStockCar(assetName);
			settings.Cars.AddCar(stockCar);
		}
		return stockCar;
	}

	/// <summary>
	/// A stock car of this asset, named after it, with no upgrades on offer yet. Its id comes from
	/// the asset name, so player cars saved in one session find their stock car in the next. The
	/// caller adds it to settings.Cars.
	/// </summary>
	public Car CreateStockCar(string assetName)
	{
		int id = 17;
		foreach (char c in assetName)
		{
			id = unchecked(id * 31 + c);
		}
		return new Car(new EVTELIX.Network.Thrift.Model.Car
		{
			Id = id & int.MaxValue,
			AssetName = assetName,
			ModelName = assetName,
			Details = StockDetails(),
			// Window tints from light to dark smoke, free as stock tints are.
			Customizations = new CarCustomizations
			{
				StockTints = new List<CustomizationColor>
				{
					new CustomizationColor { Color = new UnityEngine.Color(0f, 0f, 0f, 0.25f).ColorToInt() },
					new CustomizationColor { Color = new UnityEngine.Color(0f, 0f, 0f, 0.5f).ColorToInt() },
					new CustomizationColor { Color = new UnityEngine.Color(0f, 0f, 0f, 0.75f).ColorToInt() }
				},
				Decals = new List<CustomizationAsset>()
			},
			Upgrades = new Upgrades
			{
				Engine = StockAssembly(UpgradeCategory.ENGINE, UpgradeAttribute.POWER),
				Drivetrain = StockAssembly(UpgradeCategory.DRIVETRAIN, UpgradeAttribute.SHIFT_TIME),
				ForcedInduction = StockAssembly(UpgradeCategory.FORCED_INDUCTION, UpgradeAttribute.TORQUE),
				Intake = StockAssembly(UpgradeCategory.INTAKE, UpgradeAttribute.POWER),
				Nitro = StockAssembly(UpgradeCategory.NITRO, UpgradeAttribute.NITRO_TORQUE),
				Tires = StockAssembly(UpgradeCategory.TIRES, UpgradeAttribute.GRIP),
				Weight = StockAssembly(UpgradeCategory.WEIGHT, UpgradeAttribute.WEIGHT),
				// The rank a new car of it has, and the most its upgrades take it to.
				Potential = new Potential { StockRank = 100, MaxRank = 300 },
				ImproverSalePrice = ImproverSalePrices()
			}
		});
	}

	/// <summary>
	/// What the storage pays in gold for an improver card of each kind: 5 for the first kind, 5
	/// more for each kind after it.
	/// </summary>
	private static Dictionary<UpgradeBlueprintImproverType, Price> ImproverSalePrices()
	{
		var prices = new Dictionary<UpgradeBlueprintImproverType, Price>();
		int step = 0;
		foreach (UpgradeBlueprintImproverType type in Enum.GetValues(typeof(UpgradeBlueprintImproverType)))
		{
			prices[type] = new Price { PremiumAmount = 5 * ++step };
		}
		return prices;
	}

	/// <summary>
	/// A category's five units, each changing the category's attributes by up to 2% more than the
	/// unit before (less where less is better), with its default upgrade (half of each change) and a
	/// cash install price.
	/// </summary>
	private static UpgradeAssembly StockAssembly(UpgradeCategory category, UpgradeAttribute primary)
	{
		var assembly = new UpgradeAssembly { Primary = primary };
		var units = new UpgradeAttributes[5];
		for (int i = 0; i < units.Length; i++)
		{
			units[i] = new UpgradeAttributes { DefaultSchema = 15 | 15 << 5 | 15 << 10 };
			foreach (UpgradeAttribute attribute in EVTELIX.Upgrade.GetAttributes(category))
				SetDelta(units[i], attribute, (sbyte)((EVTELIX.Upgrade.IsLowerBetter(attribute) ? -2 : 2) * (i + 1)));
			SetPrice(units[i], new Price { Amount = 1000 * (i + 1) }, UpgradeBlueprintType.WHITE);
			// A blueprint sells for 300 cash a unit, and that again for each plus point.
			units[i].BlueprintSalePrice = new Dictionary<UpgradeBlueprintType, Price>();
			for (int plusPoints = 0; plusPoints <= 3; plusPoints++)
				units[i].BlueprintSalePrice[(UpgradeBlueprintType)plusPoints] = new Price { Amount = 300 * (i + 1) * (plusPoints + 1) };
		}
		assembly.Unit_1 = units[0];
		assembly.Unit_2 = units[1];
		assembly.Unit_3 = units[2];
		assembly.Unit_4 = units[3];
		assembly.Unit_5 = units[4];
		return assembly;
	}

	private static void SetDelta(UpgradeAttributes unit, UpgradeAttribute attribute, sbyte percent)
	{
		switch (attribute)
		{
		case UpgradeAttribute.POWER: unit.Power = percent; break;
		case UpgradeAttribute.TORQUE: unit.Torque = percent; break;
		case UpgradeAttribute.WEIGHT: unit.Weight = percent; break;
		case UpgradeAttribute.DURABILITY: unit.Durability = percent; break;
		case UpgradeAttribute.GRIP: unit.Grip = percent; break;
		case UpgradeAttribute.NITRO_TORQUE: unit.NitroTorque = percent; break;
		case UpgradeAttribute.NITRO_DURATION: unit.NitroDuration = percent; break;
		default: unit.ShiftTime = percent; break;
		}
	}

	/// <summary>
	/// The physics data the server would send with a stock car: a plain rear-driven coupe.
	/// </summary>
	private static CarDetails StockDetails()
	{
		return new CarDetails
		{
			GearType = GearType.GEAR_RWD,
			Mass = 1300, MassFrontPercent = 53, Length = 4240, Height = 1290, Width = 1780,
			FinalDrive = EVTELIX.Upgrades.ToFixedFloat(4.1f), GearUpRPM = 7000, GearDownRPM = 2500,
			GearShiftingDelay = EVTELIX.Upgrades.ToFixedFloat(0.2f),
			Gears = new List<int> { 3626, 2188, 1541, 1213, 1000, 767 },
			MaxTorque = 205, MaxTorqueRPM = 6400, RevLimiter = 7400, IdleRpm = 800,
			Durability = EngineBlowRandomizer.MAX_DURABILITY,
			TorqueCurveSamples = new List<TorqueCurveSample>
			{
				new TorqueCurveSample { Rpm = 1000, Torque = 140 },
				new TorqueCurveSample { Rpm = 6400, Torque = 205 },
				new TorqueCurveSample { Rpm = 7400, Torque = 180 },
			},
			TyresFrontWidth = 215, TyresFrontProfile = 45, TyresFrontDiam = 17,
			TyresRearWidth = 215, TyresRearProfile = 45, TyresRearDiam = 17,
			TyresFrontFrictionMultiplier = EVTELIX.Upgrades.ToFixedFloat(1f), TyresRearFrictionMultiplier = EVTELIX.Upgrades.ToFixedFloat(1f),
			AeroCx = EVTELIX.Upgrades.ToFixedFloat(0.27f), AeroSx = EVTELIX.Upgrades.ToFixedFloat(2.0f),
		};
	}

	/// <summary>
	/// Sets what installing the unit costs for blueprints of this type.
	/// </summary>
	public static void SetPrice(UpgradeAttributes attributes, Price price, UpgradeBlueprintType type)
	{
		if (attributes.InstallPrice == null)
		{
			attributes.InstallPrice = new Dictionary<UpgradeBlueprintType, Price>();
		}
		attributes.InstallPrice[type] = price;
	}

	/// <summary>
	/// A new player car of the stock car; with none given, of the starter car.
	/// </summary>
	public PlayerCar CreatePlayerCar(Car stockCar)
	{
		return new PlayerCar(settings.Cars, CreateThriftPlayerCar(stockCar ?? getStockCar(STARTER_CAR)));
	}

	public ThriftPlayerCar CreateThriftPlayerCar(Car stockCar)
	{
		return new ThriftPlayerCar
		{
			Id = NextId,
			CarId = stockCar.Id,
			Name = stockCar.Name,
			// A new car drives as its stock car does.
			Details = stockCar.Details != null ? stockCar.Details.Clone() : null,
			// Its gearbox as the stock car's details set it, which tuning starts from.
			StockTuning = stockCar.Details != null ? new GearboxTuning { FinalDrive = stockCar.Details.FinalDrive, Gears = new List<int>(stockCar.Details.Gears ?? new List<int>()) } : null,
			CarRank = stockCar.Upgrades != null && stockCar.Upgrades.Potential != null ? stockCar.Upgrades.Potential.StockRank : 0,
			Version = 0
		};
	}

	/// <summary>
	/// A blueprint for the car's stock model, of a random category and unit.
	/// </summary>
	public UpgradeBlueprint CreateBlueprint(PlayerCar playerCar)
	{
		var categories = (UpgradeCategory[])Enum.GetValues(typeof(UpgradeCategory));
		var units = (UpgradeUnit[])Enum.GetValues(typeof(UpgradeUnit));
		return new UpgradeBlueprint
		{
			CarId = playerCar.StockCar.Id,
			Category = categories[Random.Range(0, categories.Length)],
			Unit = units[Random.Range(0, units.Length)],
			Schema = (short)Random.Range(1, 0x10000),
			PlusPoints = 0
		};
	}

	public InventoryItem CreateBlueprintInventoryItem(PlayerCar playerCar)
	{
		return new InventoryItem { Id = NextId, UpgradeBlueprint = CreateBlueprint(playerCar) };
	}

	/// <summary>
	/// A new inventory item holding a copy of the blueprint, so changing the copy leaves the
	/// original as it was.
	/// </summary>
	public InventoryItem CreateBlueprint(UpgradeBlueprint blueprint)
	{
		var copy = new UpgradeBlueprint
		{
			CarId = blueprint.CarId,
			Category = blueprint.Category,
			Unit = blueprint.Unit,
			Schema = blueprint.Schema,
			PlusPoints = blueprint.PlusPoints
		};
		if (blueprint.__isset.brand)
		{
			copy.Brand = blueprint.Brand;
		}
		return new InventoryItem { Id = NextId, UpgradeBlueprint = copy };
	}

	/// <summary>
	/// A blueprint offered on the market by another racer; its quality is the blueprint's brand.
	/// </summary>
	public MarketItem CreateMarketItem(int carId, int id, int amount, UpgradeCategory category, UpgradeUnit unit, int quality, short schema, int price, int plusPoints, long userId, string userName)
	{
		var blueprint = new UpgradeBlueprint
		{
			CarId = carId,
			Category = category,
			Unit = unit,
			Schema = schema,
			PlusPoints = plusPoints,
			Brand = (UpgradeBrand)quality
		};
		return new MarketItem
		{
			InventoryItem = new InventoryItem { Id = id, Amount = amount, UpgradeBlueprint = blueprint },
			// Lots sell for gold, as the market checks the buyer's gold.
			Price = new Price { PremiumAmount = price },
			UserId = userId,
			Username = userName
		};
	}

	/// <summary>
	/// What the market shows offline: one blueprint of each category for the car (with none, one
	/// or two plus points in turn), and an improver card for it of each kind the mechanic takes
	/// (one upgrading a two-point blueprint, one modifying a one-point one), each from its own
	/// made-up seller.
	/// </summary>
	public List<MarketItem> CreateMarketItems(PlayerCar playerCar)
	{
		var items = new List<MarketItem>();
		foreach (UpgradeCategory category in Enum.GetValues(typeof(UpgradeCategory)))
		{
			var blueprint = CreateBlueprint(playerCar);
			long userId = NextId;
			items.Add(CreateMarketItem(blueprint.CarId, NextId, 1, category, blueprint.Unit, 0, blueprint.Schema, 100 * (items.Count + 1), items.Count % 3, userId, "User " + userId.ToString("D9")));
		}
		foreach (UpgradeBlueprintImproverType type in new[] { UpgradeBlueprintImproverType.UPGRADE_2, UpgradeBlueprintImproverType.MODIFY_1 })
		{
			long userId = NextId;
			items.Add(new MarketItem
			{
				InventoryItem = new InventoryItem { Id = NextId, Amount = 1, UpgradeBlueprintImprover = new UpgradeBlueprintImprover { Type = type, CarId = playerCar.StockCar.Id } },
				Price = new Price { PremiumAmount = 50 },
				UserId = userId,
				Username = "User " + userId.ToString("D9")
			});
		}
		return items;
	}

	/// <summary>
	/// The customization of a car as it leaves the factory: no part of it customised.
	/// </summary>
	public Customization CreateCustomizations()
	{
		return new Customization();
	}

	/// <summary>
	/// The offline clan tournament's standings: the time it has left (3 days 11:20) and what its
	/// place awards each member.
	/// </summary>
	public ClanRaceStats CreateClanRaceStats()
	{
		return new ClanRaceStats { TimeLeft = 300000, Award = 19999 };
	}

	/// <summary>
	/// A bot's game for a realtime race, as the server matches one: its car (the player's current
	/// car's stock model when none is named) and name, over the eighth mile the offline realtime
	/// races run. Its race details mark it a bot; with no recording the AI drives the car with its
	/// own shifts.
	/// </summary>
	public OpponentGame CreateOpponentGame(Car opponentStockCar = null, string opponentName = null)
	{
		if (opponentStockCar == null)
			opponentStockCar = settings.Profile != null && settings.Profile.PlayerCars.CurrentCar != null ? settings.Profile.PlayerCars.CurrentCar.StockCar : getStockCar(STARTER_CAR);
		int id = NextId;
		var opponentCar = new OpponentCar { CarId = opponentStockCar.Id };
		return new OpponentGame
		{
			// The recording a bot replays: a racer shifting on time.
			RaceDetails = OfflineGameEventManager.RecordRun(carFactory, new PlayerCar(settings.Cars, opponentCar), Distance.DISTANCE_1_8),
			OpponentCar = opponentCar,
			Opponent = new Opponent { Name = opponentName ?? "Racer " + id }
		};
	}

	/// <summary>
	/// An opponent driving the stock car as it comes (the rank a new player car of it has).
	/// </summary>
	public OpponentCar CreateOpponentCar(Car stockCar)
	{
		return new OpponentCar { CarId = stockCar.Id, PotentialRank = CreatePlayerCar(stockCar).CarRank };
	}

	/// <summary>
	/// The player's share of the offline clan tournament: the clan points he contributed.
	/// </summary>
	public ClanMemberStats CreateClanMemberStats()
	{
		return new ClanMemberStats { Contribution = 500 };
	}

	/// <summary>
	/// The starter car, as the server would send it in a sync.
	/// </summary>
	public static ThriftPlayerCar CreateThriftPlayerCar()
	{
		var manager = DependencyInjector.Resolve<OfflineModeManager>();
		return manager.CreateThriftPlayerCar(manager.getStockCar(STARTER_CAR));
	}
}
