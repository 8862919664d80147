using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

namespace EVTELIX
{
	/// <summary>
	/// What an upgrade does to a car. Each category changes up to three attributes (GetAttributes);
	/// a unit's UpgradeAttributes give, per attribute, the largest change in percent of the stock
	/// car's figure. A schema picks how much of it an upgrade gets: five bits per attribute, in
	/// GetAttributes order, each a share from 0 to 31/31. The stock part changes nothing; the
	/// unit's DefaultSchema is that of the upgrade bought without a blueprint. Plus points
	/// (a blueprint's stars) promise a further PLUS_POINT_SHARE of the largest change each.
	/// </summary>
	public static class Upgrade
	{
		public delegate string Formatter(float value);

		public const float PLUS_POINT_SHARE = 0.1f;

		private const int SCHEMA_BITS = 5;
		private const int SCHEMA_MAX = (1 << SCHEMA_BITS) - 1;
		private const int MAX_PLUS_POINTS = 3;

		private static readonly Dictionary<UpgradeCategory, UpgradeAttribute[]> attributes = new Dictionary<UpgradeCategory, UpgradeAttribute[]>
		{
			{ UpgradeCategory.ENGINE, new[] { UpgradeAttribute.POWER, UpgradeAttribute.TORQUE, UpgradeAttribute.DURABILITY } },
			{ UpgradeCategory.FORCED_INDUCTION, new[] { UpgradeAttribute.POWER, UpgradeAttribute.TORQUE, UpgradeAttribute.DURABILITY } },
			{ UpgradeCategory.INTAKE, new[] { UpgradeAttribute.POWER, UpgradeAttribute.TORQUE } },
			{ UpgradeCategory.DRIVETRAIN, new[] { UpgradeAttribute.SHIFT_TIME, UpgradeAttribute.TORQUE, UpgradeAttribute.DURABILITY } },
			{ UpgradeCategory.NITRO, new[] { UpgradeAttribute.NITRO_TORQUE, UpgradeAttribute.NITRO_DURATION } },
			{ UpgradeCategory.TIRES, new[] { UpgradeAttribute.GRIP, UpgradeAttribute.WEIGHT } },
			{ UpgradeCategory.WEIGHT, new[] { UpgradeAttribute.WEIGHT, UpgradeAttribute.GRIP } },
		};

		/// <summary>
		/// The attributes upgrades of this category change, in the order schemas keep them.
		/// </summary>
		public static UpgradeAttribute[] GetAttributes(UpgradeCategory category)
		{
			return attributes[category];
		}

		/// <summary>
		/// Attributes where less is better.
		/// </summary>
		public static bool IsLowerBetter(UpgradeAttribute attribute)
		{
			return attribute == UpgradeAttribute.WEIGHT || attribute == UpgradeAttribute.SHIFT_TIME;
		}

		/// <summary>
		/// The unit a value of this attribute is shown in (after Convert), with a leading space.
		/// </summary>
		public static string GetAttributeSuffix(UpgradeAttribute attribute)
		{
			switch (attribute)
			{
			case UpgradeAttribute.POWER:
			case UpgradeAttribute.HORSE_POWER:
				return Options.IsMetric ? " kW" : " hp";
			case UpgradeAttribute.TORQUE:
			case UpgradeAttribute.NITRO_TORQUE:
				return Options.IsMetric ? " N·m" : " lb·ft";
			case UpgradeAttribute.WEIGHT:
				return Options.IsMetric ? " kg" : " lbs";
			case UpgradeAttribute.NITRO_DURATION:
			case UpgradeAttribute.SHIFT_TIME:
				return " s";
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Writes a value of this attribute (after Convert): whole units for power, torque and
		/// weight, one decimal for durability, two for grip, and times given in ms as seconds.
		/// </summary>
		public static Formatter GetAttributeFormatter(UpgradeAttribute attribute)
		{
			switch (attribute)
			{
			case UpgradeAttribute.DURABILITY:
				return v => v.ToString("0.0");
			case UpgradeAttribute.GRIP:
				return v => v.ToString("0.00");
			case UpgradeAttribute.NITRO_DURATION:
			case UpgradeAttribute.SHIFT_TIME:
				return v => (v / 1000f).ToString("0.00");
			default:
				return v => v.ToString("0");
			}
		}

		/// <summary>
		/// A value of this attribute in the player's units (see MeasurementUnit.ToMU).
		/// </summary>
		public static float Convert(UpgradeAttribute attribute, float value)
		{
			return MeasurementUnit.ToMU(attribute, value).quantity;
		}

		/// <summary>
		/// The share (0..1) of the largest change that a schema gives the attribute at this index;
		/// 0 for no schema.
		/// </summary>
		public static float GetSchemaShare(short schema, int index)
		{
			return (((ushort)schema >> (SCHEMA_BITS * index)) & SCHEMA_MAX) / (float)SCHEMA_MAX;
		}

		/// <summary>
		/// What an upgrade of this schema in this unit changes an attribute by, in percent of the
		/// stock figure; the promised part of the plus points only with applyPromised.
		/// </summary>
		public static float GetPercent(Cars.Car stockCar, UpgradeCategory category, UpgradeUnit unit, short schema, int plusPoints, UpgradeAttribute attribute, bool applyPromised)
		{
			UpgradeAttributes unitAttributes = stockCar.Upgrades.GetUpgradeAssembly(category).GetUnit(unit);
			int index = System.Array.IndexOf(GetAttributes(category), attribute);
			if (unitAttributes == null || index < 0)
				return 0f;
			int delta = unitAttributes.GetDelta(attribute);
			float share = GetSchemaShare(schema, index);
			if (applyPromised)
				share += plusPoints * PLUS_POINT_SHARE;
			return delta * share;
		}

		/// <summary>
		/// The lowest and highest value (index 0 and 1) the attribute of this car can reach with
		/// upgrades. Where upgrades leave it as it is, the range is 0 to the stock value.
		/// </summary>
		public static float[] GetMaxMinAttributeValues(Cars.Car stockCar, UpgradeAttribute attribute)
		{
			float stock = Upgrades.UpgradeResult.For(stockCar).GetValue(attribute);
			float lowest = 0f, highest = 0f;
			foreach (UpgradeCategory category in attributes.Keys)
			{
				if (!GetAttributes(category).Contains(attribute))
					continue;
				UpgradeAssembly assembly = stockCar == null ? null : stockCar.Upgrades.GetUpgradeAssembly(category);
				foreach (UpgradeUnit unit in System.Enum.GetValues(typeof(UpgradeUnit)))
				{
					int delta = assembly.GetUnit(unit).GetDelta(attribute);
					float reach = delta * (1f + MAX_PLUS_POINTS * PLUS_POINT_SHARE);
					if (delta > 0)
						highest += reach;
					else
						lowest += reach;
				}
			}
			float min = stock * (1f + lowest / 100f);
			float max = stock * (1f + highest / 100f);
			if (max - min < 0.0001f)
				return new[] { 0f, stock };
			return new[] { min, max };
		}

		/// <summary>
		/// What installing this unit costs for blueprints with this many plus points; an empty price
		/// where the config names none.
		/// </summary>
		public static Price GetUpgradePrice(Cars.Car car, UpgradeCategory category, UpgradeUnit unit, UpgradeBlueprintType type)
		{
			UpgradeAttributes unitAttributes = car.Upgrades.GetUpgradeAssembly(category).GetUnit(unit);
			return FindPrice(unitAttributes == null ? null : unitAttributes.InstallPrice, type);
		}

		public static Price GetUpgradePrice(Cars.Car car, UpgradeCategory category, UpgradeUnit unit, int plusPoints)
		{
			return GetUpgradePrice(car, category, unit, (UpgradeBlueprintType)plusPoints);
		}

		/// <summary>
		/// What a blueprint sells for; an empty price where the config names none.
		/// </summary>
		public static Price GetBlueprintSalePrice(Cars.Car car, UpgradeBlueprint blueprint)
		{
			UpgradeAttributes unitAttributes = car.Upgrades.GetUpgradeAssembly(blueprint.Category).GetUnit(blueprint.Unit);
			return FindPrice(unitAttributes == null ? null : unitAttributes.BlueprintSalePrice, (UpgradeBlueprintType)blueprint.PlusPoints);
		}

		private static Price FindPrice(Dictionary<UpgradeBlueprintType, Price> prices, UpgradeBlueprintType type)
		{
			Price price;
			return prices != null && prices.TryGetValue(type, out price) ? price : new Price();
		}

		/// <summary>
		/// The car potential rank of a car with these figures: the stock rank grown with the
		/// power-to-weight ratio over the stock car's, no higher than the potential's top (0 when
		/// the car has no potential).
		/// </summary>
		public static int GetPotentialRank(Potential potential, Upgrades.UpgradeResult stock, Upgrades.UpgradeResult active)
		{
			if (potential == null)
				return 0;
			float stockRatio = stock.Weight > 0f ? stock.Power / stock.Weight : 0f;
			float activeRatio = active.Weight > 0f ? active.Power / active.Weight : 0f;
			int rank = stockRatio > 0f ? Mathf.RoundToInt(potential.StockRank * activeRatio / stockRatio) : potential.StockRank;
			if (potential.MaxRank > 0)
				rank = Mathf.Min(rank, potential.MaxRank);
			return Mathf.Max(rank, 0);
		}

		/// <summary>
		/// What putting an upgrade of this schema (null: the slot emptied back to stock) into the
		/// car's slot would change, one Parameter per attribute of the category; rank gets the
		/// car potential rank it gains (or loses).
		/// </summary>
		public static List<Parameter> GetAffections(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, short? schema, out int rank, bool applyPromised = true)
		{
			return GetAffections(playerCar, category, unit, schema, 0, applyPromised, out rank);
		}

		public static List<Parameter> GetAffections(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, short schema, bool applyPromised = true)
		{
			int rank;
			return GetAffections(playerCar, category, unit, schema, 0, applyPromised, out rank);
		}

		/// <summary>
		/// What the blueprint would change on the player's car of its model: the current car when
		/// it is one, else the first owned one, else the stock car as bought.
		/// </summary>
		public static List<Parameter> GetAffections(Settings settings, UpgradeBlueprint blueprint, out int rank, bool applyPromised = false)
		{
			return GetAffections(GetPlayerCar(settings, blueprint.CarId), blueprint.Category, blueprint.Unit, blueprint.Schema, blueprint.PlusPoints, applyPromised, out rank);
		}

		public static List<Parameter> GetAffections(Settings settings, UpgradeBlueprint blueprint, bool applyPromised = false)
		{
			int rank;
			return GetAffections(settings, blueprint, out rank, applyPromised);
		}

		private static PlayerCar GetPlayerCar(Settings settings, int carId)
		{
			PlayerCars owned = settings.Profile.PlayerCars;
			PlayerCar current = owned.CurrentCar;
			if (current != null && current.CarId == carId)
				return current;
			return owned.FirstOrDefault(c => c.CarId == carId)
				?? new PlayerCar(settings.Cars, new Network.Thrift.Model.PlayerCar { CarId = carId });
		}

		private static List<Parameter> GetAffections(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, short? schema, int plusPoints, bool applyPromised, out int rank)
		{
			Cars.Car stockCar = playerCar.StockCar;
			Upgrades.UpgradeResult stock = Upgrades.UpgradeResult.For(stockCar);
			Upgrades.UpgradeResult active = playerCar.GetActiveUpgradesResult();
			PlayerCarUpgrade installed = playerCar.GetActiveUpgrade(category, unit);
			var result = active.Clone();
			var parameters = new List<Parameter>();
			foreach (UpgradeAttribute attribute in GetAttributes(category))
			{
				float installedPercent = installed == null ? 0f : GetPercent(stockCar, category, unit, installed.Schema, installed.PlusPoints, attribute, true);
				float basePercent = schema.HasValue ? GetPercent(stockCar, category, unit, schema.Value, plusPoints, attribute, false) : 0f;
				float promisedPercent = schema.HasValue ? GetPercent(stockCar, category, unit, schema.Value, plusPoints, attribute, true) - basePercent : 0f;
				result.Add(attribute, -installedPercent + basePercent + (applyPromised ? promisedPercent : 0f), stock);
				float stockValue = stock.GetValue(attribute);
				parameters.Add(new Parameter
				{
					Attribute = attribute,
					BaseAffect = stockValue * basePercent / 100f,
					PromisedAffect = stockValue * promisedPercent / 100f,
					ActiveAffect = stockValue * installedPercent / 100f,
					ActiveValue = active.GetValue(attribute),
					ResultValue = result.GetValue(attribute),
				});
			}
			Potential potential = stockCar.Upgrades == null ? null : stockCar.Upgrades.Potential;
			rank = GetPotentialRank(potential, stock, result) - GetPotentialRank(potential, stock, active);
			return parameters;
		}

		/// <summary>
		/// One attribute of an upgrade as it would change a car: its own change over the stock
		/// part (BaseAffect, and PromisedAffect from its plus points), the change of the upgrade
		/// installed in the slot now (ActiveAffect), and the car's value now and with it.
		/// </summary>
		public class Parameter
		{
			public UpgradeAttribute Attribute;
			public float BaseAffect;
			public float PromisedAffect;
			public float ActiveAffect;
			public float ActiveValue;
			public float ResultValue;

			/// <summary>
			/// Whether the upgrade changes this attribute at all.
			/// </summary>
			public bool Visible
			{
				get { return !IsZero(false, true); }
			}

			/// <summary>
			/// Whether less of the attribute is better (weight, shift time), so a fall is good.
			/// </summary>
			public bool Inverted
			{
				get { return IsLowerBetter(Attribute); }
			}

			public float ActiveDifference
			{
				get { return ResultValue - ActiveValue; }
			}

			public string ActiveDifferenceText
			{
				get { return Format(ActiveDifference, true, true); }
			}

			public string ResultValueText
			{
				get { return Format(ResultValue, false, true); }
			}

			/// <summary>
			/// The change shown: against the upgrade installed in the slot (installedUpgradeParams),
			/// or the upgrade's own over the stock part; with or without the promised part.
			/// </summary>
			public float GetAffect(bool installedUpgradeParams = true, bool applyPromised = true)
			{
				float affect = BaseAffect + (applyPromised ? PromisedAffect : 0f);
				return installedUpgradeParams ? affect - ActiveAffect : affect;
			}

			/// <summary>
			/// The change in the player's units, "+" before a rise, and the unit with addDimension.
			/// </summary>
			public string GetAffectText(bool installedUpgradeParams = true, bool applyPromised = true, bool addDimension = true)
			{
				return Format(GetAffect(installedUpgradeParams, applyPromised), true, addDimension);
			}

			/// <summary>
			/// Whether the change is for the better (less weight and shift time, more of the rest);
			/// no change counts as good.
			/// </summary>
			public bool GetPositiveness(bool installedUpgradeParams = true, bool applyPromised = true)
			{
				float affect = GetAffect(installedUpgradeParams, applyPromised);
				return IsLowerBetter(Attribute) ? affect <= 0f : affect >= 0f;
			}

			/// <summary>
			/// Whether the value goes up.
			/// </summary>
			public bool GetSign(bool installedUpgradeParams = true, bool applyPromised = true)
			{
				return GetAffect(installedUpgradeParams, applyPromised) > 0f;
			}

			public bool IsZero(bool installedUpgradeParams = true, bool applyPromised = true)
			{
				return Mathf.Abs(GetAffect(installedUpgradeParams, applyPromised)) < 0.001f;
			}

			public bool IsEqual()
			{
				return IsZero();
			}

			private string Format(float value, bool signed, bool addDimension)
			{
				float shown = Convert(Attribute, value);
				return (signed && shown > 0f ? "+" : string.Empty) + GetAttributeFormatter(Attribute)(shown) + (addDimension ? GetAttributeSuffix(Attribute) : string.Empty);
			}
		}
	}
}
