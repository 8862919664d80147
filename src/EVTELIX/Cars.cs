using System.Collections;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// The stock cars the game offers, by id, as the server's config describes them.
	/// </summary>
	public class Cars : IEnumerable<Cars.Car>
	{
		/// <summary>
		/// One stock car: its description from the server, with its upgrades and details.
		/// </summary>
		public class Car
		{
			public Car(Network.Thrift.Model.Car thrift)
			{
				Thrift = thrift;
			}

			public Network.Thrift.Model.Car Thrift { get; private set; }

			public int Id
			{
				get { return Thrift.Id; }
				set { Thrift.Id = value; }
			}

			public string ModelName
			{
				get { return Thrift.ModelName; }
				set { Thrift.ModelName = value; }
			}

			public string BrandName
			{
				get { return Thrift.BrandName; }
				set { Thrift.BrandName = value; }
			}

			public CarClass Class
			{
				get { return Thrift.Class; }
				set { Thrift.Class = value; }
			}

			public Tier Tier
			{
				get { return Thrift.Tier; }
				set { Thrift.Tier = value; }
			}

			public string AssetName
			{
				get { return Thrift.AssetName; }
				set { Thrift.AssetName = value; }
			}

			public int BrandId
			{
				get { return Thrift.BrandId; }
				set { Thrift.BrandId = value; }
			}

			public string ShortModelName
			{
				get { return Thrift.ShortModelName; }
				set { Thrift.ShortModelName = value; }
			}

			public Price PurchasePrice
			{
				get { return Thrift.PurchasePrice; }
				set { Thrift.PurchasePrice = value; }
			}

			public bool PremiumOnly
			{
				get { return Thrift.PremiumOnly; }
				set { Thrift.PremiumOnly = value; }
			}

			public bool Active
			{
				get { return Thrift.Active; }
				set { Thrift.Active = value; }
			}

			/// <summary>
			/// The stock car's name: its model's.
			/// </summary>
			public string Name
			{
				get { return ModelName; }
			}

			/// <summary>
			/// The upgrades this car can take, from the upgrade config.
			/// </summary>
			public Network.Thrift.Model.Upgrades Upgrades
			{
				get { return Thrift.Upgrades; }
				set { Thrift.Upgrades = value; }
			}

			/// <summary>
			/// The server's record of the car, under the name EventRestrictions reads.
			/// </summary>
			public Network.Thrift.Model.Car car_
			{
				get { return Thrift; }
			}

			public int CountryId
			{
				get { return Thrift.CountryId; }
				set { Thrift.CountryId = value; }
			}

			public CarClassTier CarClassTier
			{
				get { return Thrift.CarClassTier; }
				set { Thrift.CarClassTier = value; }
			}

			/// <summary>
			/// The class as a number, as localization keys ("CarClass_N") and filters name it.
			/// </summary>
			public int ClassId
			{
				get { return (int)Class; }
			}

			/// <summary>
			/// The tuning atelier that built this car, or null for a plain car.
			/// </summary>
			public TuningAtelier? TuningAtelier
			{
				get { return Thrift.__isset.tuningAtelier ? Thrift.TuningAtelier : (TuningAtelier?)null; }
			}

			public List<CarCustomBuild> CustomBuiltCars
			{
				get { return Thrift.CustomBuiltCars; }
				set { Thrift.CustomBuiltCars = value; }
			}

			/// <summary>
			/// The figures the shop shows for the stock car: power, weight, grip and sprint times.
			/// </summary>
			public CarShopStats CarShopStats
			{
				get { return Thrift.CarShopStats; }
				set { Thrift.CarShopStats = value; }
			}

			/// <summary>
			/// The stock car this one can be traded up to (see TransitionHelper), when it has one.
			/// </summary>
			public bool HasTransitiveTo
			{
				get { return Thrift.__isset.transitiveTo; }
			}

			public int TransitiveTo
			{
				get { return Thrift.TransitiveTo; }
			}

			public CarCustomizations Customizations
			{
				get { return Thrift.Customizations; }
				set { Thrift.Customizations = value; }
			}

			/// <summary>
			/// The engine's name, as the shop and the garage show it.
			/// </summary>
			public string Engine
			{
				get { return Thrift.EngineName; }
			}

			/// <summary>
			/// The stock car's figures (see Upgrades.UpgradeResult.For).
			/// </summary>
			public float Power { get { return EVTELIX.Upgrades.UpgradeResult.For(this).Power; } }
			public float Torque { get { return EVTELIX.Upgrades.UpgradeResult.For(this).Torque; } }
			public float Weight { get { return EVTELIX.Upgrades.UpgradeResult.For(this).Weight; } }
			public float Durability { get { return EVTELIX.Upgrades.UpgradeResult.For(this).Durability; } }
			public float Grip { get { return EVTELIX.Upgrades.UpgradeResult.For(this).Grip; } }
			public float NitroDurationInMillis { get { return EVTELIX.Upgrades.UpgradeResult.For(this).NitroDurationInMillis; } }
			public float ShiftTimeInMillis { get { return EVTELIX.Upgrades.UpgradeResult.For(this).ShiftTimeInMillis; } }

			public Network.Thrift.Model.CarDetails Details
			{
				get { return Thrift.Details; }
				set { Thrift.Details = value; }
			}

			/// <summary>
			/// Whether the car takes an upgrade in this unit of the category (the upgrade config
			/// describes the unit).
			/// </summary>
			public bool HasUpgrade(UpgradeCategory category, UpgradeUnit unit)
			{
				return Upgrades.GetUpgradeAssembly(category).GetUnit(unit) != null;
			}

			/// <summary>
			/// The schema of the stock part of this unit of the category; null when the car takes no
			/// upgrade there.
			/// </summary>
			public short? GetDefaultUpgradeSchema(UpgradeCategory category, UpgradeUnit unit)
			{
				UpgradeAttributes attributes = Upgrades.GetUpgradeAssembly(category).GetUnit(unit);
				return attributes == null ? null : (short?)attributes.DefaultSchema;
			}

			/// <summary>
			/// The car's custom builds as the shop offers them; the premium-only ones only with
			/// includePremiumOnly.
			/// </summary>
			public List<global::CustomCar> GetCustomBuilds(bool includePremiumOnly)
			{
				var builds = new List<global::CustomCar>();
				if (CustomBuiltCars != null)
					foreach (CarCustomBuild build in CustomBuiltCars)
						if (includePremiumOnly || !build.PremiumOnly)
							builds.Add(new global::CustomCar(this, build));
				return builds;
			}
		}

		private readonly Dictionary<int, Car> cars = new Dictionary<int, Car>();

		/// <summary>
		/// The highest each figure gets among all the cars with their best upgrades: the scale of
		/// the shop's and the garage's bars.
		/// </summary>
		public Upgrades.UpgradeResult AttributesMax
		{
			get
			{
				var max = new Upgrades.UpgradeResult();
				foreach (Car car in cars.Values)
				{
					max.Power = System.Math.Max(max.Power, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.POWER)[1]);
					max.Torque = System.Math.Max(max.Torque, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.TORQUE)[1]);
					max.Weight = System.Math.Max(max.Weight, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.WEIGHT)[1]);
					max.Durability = System.Math.Max(max.Durability, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.DURABILITY)[1]);
					max.Grip = System.Math.Max(max.Grip, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.GRIP)[1]);
					max.NitroTorqueBonus = System.Math.Max(max.NitroTorqueBonus, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.NITRO_TORQUE)[1]);
					max.NitroDurationInMillis = System.Math.Max(max.NitroDurationInMillis, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.NITRO_DURATION)[1]);
					max.ShiftTimeInMillis = System.Math.Max(max.ShiftTimeInMillis, Upgrade.GetMaxMinAttributeValues(car, UpgradeAttribute.SHIFT_TIME)[1]);
				}
				return max;
			}
		}

		/// <summary>
		/// The cars the shop offers now (the config's active ones).
		/// </summary>
		public IEnumerable<Car> Active
		{
			get
			{
				foreach (Car car in cars.Values)
				{
					if (car.Active)
						yield return car;
				}
			}
		}

		public void AddCar(Car car)
		{
			cars[car.Id] = car;
		}

		/// <summary>
		/// The car with this id, or null.
		/// </summary>
		public Car this[int id]
		{
			get
			{
				Car car;
				return cars.TryGetValue(id, out car) ? car : null;
			}
		}

		public IEnumerator<Car> GetEnumerator()
		{
			return cars.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
