using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The cars a player owns, each tied to its stock car, and which one is current.
	/// </summary>
	public partial class PlayerCars : IEnumerable<PlayerCars.PlayerCar>
	{
		/// <summary>
		/// An owned car: the server's record of it and the stock car it was bought as.
		/// </summary>
		public partial class PlayerCar
		{
			private readonly Cars cars;

			public PlayerCar(Cars cars, Network.Thrift.Model.PlayerCar thrift)
			{
				this.cars = cars;
				ThriftPlayerCar = thrift;
			}

			/// <summary>
			/// An opponent's car in a race: its stock car as it stands, at the rank it races at.
			/// </summary>
			public PlayerCar(Cars cars, OpponentCar opponent)
				: this(cars, new Network.Thrift.Model.PlayerCar { CarId = opponent.CarId, CarRank = opponent.PotentialRank, Details = cars[opponent.CarId].Details })
			{
			}

			public Network.Thrift.Model.PlayerCar ThriftPlayerCar { get; private set; }

			public long Id
			{
				get { return ThriftPlayerCar.Id; }
			}

			public Cars.Car StockCar
			{
				get { return cars[ThriftPlayerCar.CarId]; }
			}

			public string Name
			{
				get { return ThriftPlayerCar.Name; }
				set { ThriftPlayerCar.Name = value; }
			}

			public int CarId
			{
				get { return ThriftPlayerCar.CarId; }
				set { ThriftPlayerCar.CarId = value; }
			}

			public int CarRank
			{
				get { return ThriftPlayerCar.CarRank; }
				set { ThriftPlayerCar.CarRank = value; }
			}

			public long Version
			{
				get { return ThriftPlayerCar.Version; }
				set { ThriftPlayerCar.Version = value; }
			}

			public GearboxTuning StockTuning
			{
				get { return ThriftPlayerCar.StockTuning; }
				set { ThriftPlayerCar.StockTuning = value; }
			}

			public Dictionary<GearboxTuningPreset, GearboxTuning> TuningPresets
			{
				get { return ThriftPlayerCar.TuningPresets; }
				set { ThriftPlayerCar.TuningPresets = value; }
			}

			public Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>>> PurchasedUpgrades
			{
				get { return ThriftPlayerCar.PurchasedUpgrades; }
				set { ThriftPlayerCar.PurchasedUpgrades = value; }
			}

			public Dictionary<UpgradeCategory, Dictionary<UpgradeUnit, int>> ActiveUpgrades
			{
				get { return ThriftPlayerCar.ActiveUpgrades; }
				set { ThriftPlayerCar.ActiveUpgrades = value; }
			}

			public Network.Thrift.Model.Customization Customization
			{
				get { return ThriftPlayerCar.Customization; }
				set { ThriftPlayerCar.Customization = value; }
			}

			public Network.Thrift.Model.CarDetails Details
			{
				get { return ThriftPlayerCar.Details; }
				set { ThriftPlayerCar.Details = value; }
			}

			public string ModelName
			{
				get { return StockCar.ModelName; }
			}

			public string AssetName
			{
				get { return StockCar.AssetName; }
			}

			public string BrandName
			{
				get { return StockCar.BrandName; }
			}

			public Network.Thrift.Model.CarClass Class
			{
				get { return StockCar.Class; }
			}

			public Network.Thrift.Model.Tier Tier
			{
				get { return StockCar.Tier; }
			}

			public bool EngineBlown
			{
				get { return ThriftPlayerCar.EngineBlown; }
				set { ThriftPlayerCar.EngineBlown = value; }
			}

			public Network.Thrift.Model.GearboxTuning ActiveTuning
			{
				get { return ThriftPlayerCar.ActiveTuning; }
				set { ThriftPlayerCar.ActiveTuning = value; }
			}

			public Dictionary<SuspensionTuningType, SuspensionTuningUpgrade> SuspensionUpgrades
			{
				get { return ThriftPlayerCar.SuspensionUpgrades; }
				set { ThriftPlayerCar.SuspensionUpgrades = value; }
			}

			/// <summary>
			/// The suspension tuning of this type the car has, or null.
			/// </summary>
			public SuspensionTuningUpgrade GetActiveSuspensionUpgrade(SuspensionTuningType type)
			{
				SuspensionTuningUpgrade upgrade;
				return SuspensionUpgrades != null && SuspensionUpgrades.TryGetValue(type, out upgrade) ? upgrade : null;
			}

			/// <summary>
			/// The id of the upgrade installed in this slot; 0 for the stock part.
			/// </summary>
			public int GetActiveUpgradeId(UpgradeCategory category, UpgradeUnit unit)
			{
				Dictionary<UpgradeUnit, int> units;
				int id;
				return ActiveUpgrades != null && ActiveUpgrades.TryGetValue(category, out units) && units != null && units.TryGetValue(unit, out id) ? id : 0;
			}

			/// <summary>
			/// How many of the car's upgrade slots have an upgrade installed, and how many slots the
			/// stock car's upgrade config offers.
			/// </summary>
			public int GetTotalInstalledUpgradesCount()
			{
				int count = 0;
				foreach (UpgradeCategory category in System.Enum.GetValues(typeof(UpgradeCategory)))
					foreach (UpgradeUnit unit in System.Enum.GetValues(typeof(UpgradeUnit)))
						if (HaveActiveUpgrade(category, unit))
							count++;
				return count;
			}

			/// <summary>
			/// How many units of this category have an upgrade installed.
			/// </summary>
			public int GetTotalInstalledUpgradesCount(UpgradeCategory category)
			{
				int count = 0;
				foreach (UpgradeUnit unit in System.Enum.GetValues(typeof(UpgradeUnit)))
					if (HaveActiveUpgrade(category, unit))
						count++;
				return count;
			}

			/// <summary>
			/// The upgrades the car has bought for this slot, by id; empty when none.
			/// </summary>
			public Dictionary<int, PlayerCarUpgrade> GetPurchasedUpgrades(UpgradeCategory category, UpgradeUnit unit)
			{
				Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>> units;
				Dictionary<int, PlayerCarUpgrade> upgrades;
				return PurchasedUpgrades != null && PurchasedUpgrades.TryGetValue(category, out units) && units != null
				       && units.TryGetValue(unit, out upgrades) && upgrades != null ? upgrades : new Dictionary<int, PlayerCarUpgrade>();
			}

			/// <summary>
			/// The id of the first upgrade of this schema the car has bought for this slot, or null.
			/// </summary>
			public int? GetPurchasedUpgradeId(UpgradeCategory category, UpgradeUnit unit, short schema)
			{
				foreach (KeyValuePair<int, PlayerCarUpgrade> upgrade in GetPurchasedUpgrades(category, unit))
					if (upgrade.Value.Schema == schema)
						return upgrade.Key;
				return null;
			}

			public int GetTotalUpgradesCount()
			{
				int count = 0;
				foreach (UpgradeCategory category in System.Enum.GetValues(typeof(UpgradeCategory)))
					foreach (UpgradeUnit unit in System.Enum.GetValues(typeof(UpgradeUnit)))
						if (StockCar.Upgrades.GetUpgradeAssembly(category).GetUnit(unit) != null)
							count++;
				return count;
			}

			/// <summary>
			/// Whether an upgrade (not the stock part) is installed in this slot.
			/// </summary>
			public bool HaveActiveUpgrade(UpgradeCategory category, UpgradeUnit unit)
			{
				return GetActiveUpgrade(category, unit) != null;
			}

			/// <summary>
			/// The upgrade installed in this slot, or null for the stock part.
			/// </summary>
			public PlayerCarUpgrade GetActiveUpgrade(UpgradeCategory category, UpgradeUnit unit)
			{
				Dictionary<UpgradeUnit, Dictionary<int, PlayerCarUpgrade>> units;
				Dictionary<int, PlayerCarUpgrade> upgrades;
				PlayerCarUpgrade upgrade;
				int id = GetActiveUpgradeId(category, unit);
				if (id == 0 || PurchasedUpgrades == null || !PurchasedUpgrades.TryGetValue(category, out units) || units == null
				    || !units.TryGetValue(unit, out upgrades) || upgrades == null)
					return null;
				return upgrades.TryGetValue(id, out upgrade) ? upgrade : null;
			}

			/// <summary>
			/// The car's figures with its installed upgrades.
			/// </summary>
			public Upgrades.UpgradeResult GetActiveUpgradesResult()
			{
				return GetUpgradedResult(null, null, 0);
			}

			/// <summary>
			/// The car's figures with its installed upgrades, but one of this schema in the slot of
			/// this category and unit.
			/// </summary>
			public Upgrades.UpgradeResult GetUpgradedResult(UpgradeCategory category, UpgradeUnit unit, short schema)
			{
				return GetUpgradedResult((UpgradeCategory?)category, unit, schema);
			}

			private Upgrades.UpgradeResult GetUpgradedResult(UpgradeCategory? category, UpgradeUnit? unit, short schema)
			{
				Upgrades.UpgradeResult stock = Upgrades.UpgradeResult.For(StockCar);
				Upgrades.UpgradeResult result = stock.Clone();
				foreach (UpgradeCategory c in System.Enum.GetValues(typeof(UpgradeCategory)))
				{
					foreach (UpgradeUnit u in System.Enum.GetValues(typeof(UpgradeUnit)))
					{
						bool replaced = c == category && u == unit;
						PlayerCarUpgrade upgrade = replaced ? null : GetActiveUpgrade(c, u);
						if (!replaced && upgrade == null)
							continue;
						foreach (UpgradeAttribute attribute in Upgrade.GetAttributes(c))
						{
							float percent = replaced
								? Upgrade.GetPercent(StockCar, c, u, schema, 0, attribute, false)
								: Upgrade.GetPercent(StockCar, c, u, upgrade.Schema, upgrade.PlusPoints, attribute, true);
							result.Add(attribute, percent, stock);
						}
					}
				}
				return result;
			}

			/// <summary>
			/// The name the player gave the car, or its model name when it has none.
			/// </summary>
			public string VisualName
			{
				get { return string.IsNullOrEmpty(Name) ? ModelName : Name; }
			}

			/// <summary>
			/// The stock car's class and tier; made from its class and tier when the car names none.
			/// </summary>
			public CarClassTier CarClassTier
			{
				get { return StockCar.CarClassTier ?? new CarClassTier { Tier = StockCar.Tier, CarClass = StockCar.Class }; }
			}

			/// <summary>
			/// The car class level of the car's class and tier.
			/// </summary>
			public CarClassLevel CarClassLevel
			{
				get { return CarClassLevelExtensions.GetCarClassLevel(CarClassTier.Tier, CarClassTier.CarClass); }
			}

			/// <summary>
			/// The car's best time and top speed over the distance; null when it has not raced it.
			/// </summary>
			public PlayerCarRecords GetRecord(Distance distance)
			{
				PlayerCarRecords records = null;
				if (ThriftPlayerCar.Records != null)
					ThriftPlayerCar.Records.TryGetValue(distance, out records);
				return records;
			}

			/// <summary>
			/// Power (kW) and weight (kg) of the car with its installed upgrades.
			/// </summary>
			public float Power
			{
				get { return GetActiveUpgradesResult().Power; }
			}

			public float Weight
			{
				get { return GetActiveUpgradesResult().Weight; }
			}
		}

		private readonly Cars cars;
		private readonly List<PlayerCar> items = new List<PlayerCar>();

		public PlayerCars(Cars cars)
		{
			this.cars = cars;
			Thrift = new Network.Thrift.Model.PlayerCars { Items = new List<Network.Thrift.Model.PlayerCar>() };
		}

		public PlayerCars(Cars cars, Network.Thrift.Model.PlayerCars thrift) : this(cars)
		{
			Update(thrift);
		}

		public Network.Thrift.Model.PlayerCars Thrift { get; private set; }

		public long CurrentCarId
		{
			get { return Thrift.CurrentCarId; }
			set { Thrift.CurrentCarId = value; }
		}

		public long Version
		{
			get { return Thrift.Version; }
			set { Thrift.Version = value; }
		}

		/// <summary>
		/// Adds an owned car to the list, and its record to the server's list.
		/// </summary>
		public void Add(PlayerCar car)
		{
			items.Add(car);
			if (Thrift.Items == null)
				Thrift.Items = new List<Network.Thrift.Model.PlayerCar>();
			Thrift.Items.Add(car.ThriftPlayerCar);
		}

		/// <summary>
		/// The owned car with this id, or null.
		/// </summary>
		public PlayerCar GetCarById(long id)
		{
			return items.FirstOrDefault(c => c.Id == id);
		}

		/// <summary>
		/// Takes the owned car with this id off the list, and its record off the server's list.
		/// </summary>
		public void RemoveCar(long id)
		{
			items.RemoveAll(c => c.Id == id);
			if (Thrift.Items != null)
				Thrift.Items.RemoveAll(c => c.Id == id);
		}

		/// <summary>
		/// The selected car, or the first one when none is selected.
		/// </summary>
		public PlayerCar CurrentCar
		{
			get { return items.FirstOrDefault(c => c.Id == Thrift.CurrentCarId) ?? items.FirstOrDefault(); }
			set { Thrift.CurrentCarId = value.Id; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// Makes the next owned car current, the first after the last (the garage's right arrow).
		/// </summary>
		public void SelectNextCar()
		{
			SelectCarAt(1);
		}

		/// <summary>
		/// Makes the previous owned car current, the last before the first.
		/// </summary>
		public void SelectPreviousCar()
		{
			SelectCarAt(-1);
		}

		private void SelectCarAt(int offset)
		{
			if (items.Count == 0)
				return;
			int index = items.IndexOf(CurrentCar);
			CurrentCar = items[(index + offset + items.Count) % items.Count];
		}

		/// <summary>
		/// The owned car with this id, or null when the player has none.
		/// </summary>
		public PlayerCar this[long playerCarId]
		{
			get { return items.FirstOrDefault(c => c.Id == playerCarId); }
		}

		/// <summary>
		/// The owned cars of this stock car.
		/// </summary>
		public List<PlayerCar> GetAllCarsByStockId(int stockCarId)
		{
			return items.Where(c => c.StockCar.Id == stockCarId).ToList();
		}

		/// <summary>
		/// The owned cars of one of these classes and tiers (the ones an event admits); all owned
		/// cars when the event names none (null).
		/// </summary>
		public List<PlayerCar> GetCarsMatchedClassTiers(IEnumerable<CarClassTier> classTiers)
		{
			return items.Where(c => classTiers == null || classTiers.Contains(c.CarClassTier)).ToList();
		}

		public bool ContainsCarOfAnyClassAndTier(IEnumerable<CarClassTier> classTiers)
		{
			return GetCarsMatchedClassTiers(classTiers).Count > 0;
		}

		/// <summary>
		/// Makes the owned car with this id current; false (and the current car kept) when the
		/// player has none.
		/// </summary>
		public bool TrySelectCarById(long playerCarId)
		{
			PlayerCar car = this[playerCarId];
			if (car == null)
				return false;
			CurrentCar = car;
			return true;
		}

		/// <summary>
		/// Takes from the server's answer what it sets: its cars by id (each in place of the held
		/// car of its id, or added), the list's version and current car; the other cars stay.
		/// </summary>
		public void Update(Network.Thrift.Model.PlayerCars thrift)
		{
			if (thrift.__isset.version)
				Thrift.Version = thrift.Version;
			if (thrift.__isset.currentCarId)
				Thrift.CurrentCarId = thrift.CurrentCarId;
			foreach (var car in thrift.Items ?? new List<Network.Thrift.Model.PlayerCar>())
			{
				int index = items.FindIndex(c => c.Id == car.Id);
				if (index < 0)
					Add(new PlayerCar(cars, car));
				else
				{
					items[index] = new PlayerCar(cars, car);
					Thrift.Items[index] = car;
				}
			}
		}

		public IEnumerator<PlayerCar> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
