using System;
using System.Collections.Generic;
using System.Linq;
using Cars = EVTELIX.Cars;
using Upgrades = EVTELIX.Upgrades;
using EVTELIX.Network.Thrift.Model;

/// <summary>
/// A car's figures as the measurement units the screens show, one per upgrade attribute.
/// </summary>
public static class UpgradeResultExtensions
{
	public static IEnumerable<MeasurementUnit> Units(this Upgrades.UpgradeResult result)
	{
		return Enum.GetValues(typeof(UpgradeAttribute)).Cast<UpgradeAttribute>()
			.Select(attribute => MeasurementUnit.ToMU(attribute, result.GetValue(attribute)))
			.ToList();
	}

	/// <summary>
	/// The stock car's figures, without upgrades.
	/// </summary>
	public static IEnumerable<MeasurementUnit> Units(this Cars.Car car)
	{
		return Upgrades.UpgradeResult.For(car).Units();
	}
}
