using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

namespace EVTELIX
{
	/// <summary>
	/// Upgrade math of the game model. Fractional car figures travel as fixed-point ints: a whole
	/// count of 1/FIXED_FLOAT_PRECISION parts (3.9 travels as 3900).
	/// </summary>
	public static partial class Upgrades
	{
		public static float FromFixedFloat(this int value)
		{
			return value / (float)network_commonConstants.FIXED_FLOAT_PRECISION;
		}

		public static int ToFixedFloat(this float value)
		{
			return Mathf.RoundToInt(value * network_commonConstants.FIXED_FLOAT_PRECISION);
		}

		/// <summary>
		/// The assembly of this category in a car's upgrade config, or null.
		/// </summary>
		public static UpgradeAssembly GetUpgradeAssembly(this Network.Thrift.Model.Upgrades upgrades, UpgradeCategory category)
		{
			if (upgrades == null)
				return null;
			switch (category)
			{
			case UpgradeCategory.DRIVETRAIN:
				return upgrades.Drivetrain;
			case UpgradeCategory.ENGINE:
				return upgrades.Engine;
			case UpgradeCategory.FORCED_INDUCTION:
				return upgrades.ForcedInduction;
			case UpgradeCategory.INTAKE:
				return upgrades.Intake;
			case UpgradeCategory.NITRO:
				return upgrades.Nitro;
			case UpgradeCategory.TIRES:
				return upgrades.Tires;
			default:
				return upgrades.Weight;
			}
		}

		/// <summary>
		/// The attributes of this unit of an assembly, or null.
		/// </summary>
		public static UpgradeAttributes GetUnit(this UpgradeAssembly assembly, UpgradeUnit unit)
		{
			if (assembly == null)
				return null;
			switch (unit)
			{
			case UpgradeUnit.UNIT_1:
				return assembly.Unit_1;
			case UpgradeUnit.UNIT_2:
				return assembly.Unit_2;
			case UpgradeUnit.UNIT_3:
				return assembly.Unit_3;
			case UpgradeUnit.UNIT_4:
				return assembly.Unit_4;
			default:
				return assembly.Unit_5;
			}
		}

		/// <summary>
		/// The largest change a unit can make to an attribute, in percent of the stock car's value
		/// (negative lowers it); 0 when the unit does not touch the attribute.
		/// </summary>
		public static int GetDelta(this UpgradeAttributes attributes, UpgradeAttribute attribute)
		{
			if (attributes == null)
				return 0;
			switch (attribute)
			{
			case UpgradeAttribute.POWER:
			case UpgradeAttribute.HORSE_POWER:
				return attributes.__isset.power ? attributes.Power : 0;
			case UpgradeAttribute.TORQUE:
				return attributes.__isset.torque ? attributes.Torque : 0;
			case UpgradeAttribute.WEIGHT:
				return attributes.__isset.weight ? attributes.Weight : 0;
			case UpgradeAttribute.DURABILITY:
				return attributes.__isset.durability ? attributes.Durability : 0;
			case UpgradeAttribute.GRIP:
				return attributes.__isset.grip ? attributes.Grip : 0;
			case UpgradeAttribute.NITRO_TORQUE:
				return attributes.__isset.nitroTorque ? attributes.NitroTorque : 0;
			case UpgradeAttribute.NITRO_DURATION:
				return attributes.__isset.nitroDuration ? attributes.NitroDuration : 0;
			default:
				return attributes.__isset.shiftTime ? attributes.ShiftTime : 0;
			}
		}

		/// <summary>
		/// A car's figures: power (kW), torque (N·m), weight (kg), durability, grip, the nitro's
		/// torque bonus and duration (ms), the gear shift time (ms) and the torque curve. Upgrades
		/// add to them in percent of the stock car's figures.
		/// </summary>
		public class UpgradeResult
		{
			public float Power;
			public float Torque;
			public float Weight;
			public float Durability;
			public float Grip;
			public float NitroTorqueBonus;
			public float NitroDurationInMillis;
			public float ShiftTimeInMillis;
			public List<TorqueCurveSample> TorqueCurve = new List<TorqueCurveSample>();

			private const float NM_RPM_PER_KW = 9549.3f;

			/// <summary>
			/// The stock car's figures, from its details; all 0 for a car without details.
			/// </summary>
			public static UpgradeResult For(Cars.Car car)
			{
				var result = new UpgradeResult();
				CarDetails details = car == null ? null : car.Details;
				if (details == null)
					return result;
				if (details.TorqueCurveSamples != null)
				{
					foreach (TorqueCurveSample sample in details.TorqueCurveSamples)
					{
						result.TorqueCurve.Add(new TorqueCurveSample { Rpm = sample.Rpm, Torque = sample.Torque });
						result.Power = Mathf.Max(result.Power, sample.Torque * sample.Rpm / NM_RPM_PER_KW);
						result.Torque = Mathf.Max(result.Torque, sample.Torque);
					}
				}
				if (result.TorqueCurve.Count == 0)
					result.Power = details.MaxTorque * details.MaxTorqueRPM / NM_RPM_PER_KW;
				result.Torque = Mathf.Max(result.Torque, details.MaxTorque);
				result.Weight = details.Mass;
				result.Durability = details.Durability.FromFixedFloat();
				float frontGrip = details.TyresFrontFrictionMultiplier.FromFixedFloat();
				float rearGrip = details.TyresRearFrictionMultiplier <= 0 ? frontGrip : details.TyresRearFrictionMultiplier.FromFixedFloat();
				result.Grip = (frontGrip + rearGrip) / 2f;
				result.NitroTorqueBonus = details.NitroTorqueBonus;
				result.NitroDurationInMillis = details.NitroDurationInMillis;
				result.ShiftTimeInMillis = details.GearShiftingDelay.FromFixedFloat() * 1000f;
				return result;
			}

			public float GetValue(UpgradeAttribute attribute)
			{
				switch (attribute)
				{
				case UpgradeAttribute.POWER:
				case UpgradeAttribute.HORSE_POWER:
					return Power;
				case UpgradeAttribute.TORQUE:
					return Torque;
				case UpgradeAttribute.WEIGHT:
					return Weight;
				case UpgradeAttribute.DURABILITY:
					return Durability;
				case UpgradeAttribute.GRIP:
					return Grip;
				case UpgradeAttribute.NITRO_TORQUE:
					return NitroTorqueBonus;
				case UpgradeAttribute.NITRO_DURATION:
					return NitroDurationInMillis;
				default:
					return ShiftTimeInMillis;
				}
			}

			/// <summary>
			/// Adds percent of the stock figure to an attribute. Torque changes scale the torque
			/// curve along with it.
			/// </summary>
			public void Add(UpgradeAttribute attribute, float percent, UpgradeResult stock)
			{
				float change = stock.GetValue(attribute) * percent / 100f;
				switch (attribute)
				{
				case UpgradeAttribute.POWER:
				case UpgradeAttribute.HORSE_POWER:
					Power += change;
					break;
				case UpgradeAttribute.TORQUE:
					Torque += change;
					for (int i = 0; i < TorqueCurve.Count && i < stock.TorqueCurve.Count; i++)
						TorqueCurve[i].Torque = (short)Mathf.RoundToInt(TorqueCurve[i].Torque + stock.TorqueCurve[i].Torque * percent / 100f);
					break;
				case UpgradeAttribute.WEIGHT:
					Weight += change;
					break;
				case UpgradeAttribute.DURABILITY:
					Durability += change;
					break;
				case UpgradeAttribute.GRIP:
					Grip += change;
					break;
				case UpgradeAttribute.NITRO_TORQUE:
					NitroTorqueBonus += change;
					break;
				case UpgradeAttribute.NITRO_DURATION:
					NitroDurationInMillis += change;
					break;
				default:
					ShiftTimeInMillis += change;
					break;
				}
			}

			public UpgradeResult Clone()
			{
				var clone = (UpgradeResult)MemberwiseClone();
				clone.TorqueCurve = TorqueCurve.Select(s => new TorqueCurveSample { Rpm = s.Rpm, Torque = s.Torque }).ToList();
				return clone;
			}
		}
	}
}
