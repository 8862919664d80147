/*
 * Adds Units extension methods that turn an upgrade result or a car into eight MeasurementUnit
 * values. The order is power, torque, weight, durability, grip, nitro torque, nitro duration and
 * shift time. Both methods yield that same order, so callers can pair items by position. Values
 * are produced lazily, and each enumeration calls ToMU again, so it uses whatever Options.IsMetric
 * is at that moment.
 */
using EVTELIX;
using System.Collections.Generic;
using Car = EVTELIX.Cars.Car;
using static EVTELIX.Upgrades;

namespace MeasurementUnitExtensions {
  public static class MeasurementUnitEnumerable {
    public static IEnumerable<MeasurementUnit> Units( this UpgradeResult self ) {
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.POWER, self.Power);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.TORQUE, self.Torque);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.WEIGHT, self.Weight);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.DURABILITY, self.Durability);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.GRIP, self.Grip);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_TORQUE, self.NitroTorqueBonus);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_DURATION, self.NitroDurationInMillis);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.SHIFT_TIME, self.ShiftTimeInMillis);
    }

    /// <summary>
    /// The nitro torque slot gets 0 instead of a car value. This keeps the car's eight items lined
    /// up with the UpgradeResult sequence.
    /// </summary>
    public static IEnumerable<MeasurementUnit> Units( this Car self ) {
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.POWER, self.Power);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.TORQUE, self.Torque);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.WEIGHT, self.Weight);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.DURABILITY, self.Durability);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.GRIP, self.Grip);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_TORQUE, 0);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.NITRO_DURATION, self.NitroDurationInMillis);
      yield return MeasurementUnit.ToMU(EVTELIX.Network.Thrift.Model.UpgradeAttribute.SHIFT_TIME, self.ShiftTimeInMillis);
    }
  }
}
