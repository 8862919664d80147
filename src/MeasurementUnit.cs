/*
 * Wraps an upgrade attribute value for display. ToMU keeps the input in metric and, when
 * Options.IsMetric is false, converts quantity to US units for power, torque, nitro torque and
 * weight. All other attributes pass through unchanged. Subtraction, the comparisons, Max, Min and
 * IsZero all act on quantity alone.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public struct MeasurementUnit {
  public UpgradeAttribute attribute;
  public float          quantity;
  public float          metric;

  public string Name   { get { return attribute.Localize(); } }
  public string Suffix { get { return EVTELIX.Upgrade.GetAttributeSuffix(attribute); } }

  public override string ToString() {
    var formatter = EVTELIX.Upgrade.GetAttributeFormatter(attribute);
    return formatter(quantity);
  }

  /// <summary>
  /// Formats the converted quantity with a numeric format string, without the attribute formatter
  /// that ToString() uses.
  /// </summary>
  public string ToString( string fmt ) {
    return quantity.ToString(fmt);
  }

  // reverse metric/US
  public static MeasurementUnit ToMU( UpgradeAttribute a, float v ) {
    MeasurementUnit unit;
    unit.attribute = a;
    unit.metric    = v;
    switch(a) {
    case UpgradeAttribute.POWER:
      unit.quantity = Options.IsMetric ? v : CarCalculator.KWtoHP(v);
      break;
    case UpgradeAttribute.TORQUE:
    case UpgradeAttribute.NITRO_TORQUE:
      unit.quantity = Options.IsMetric ? v : CarCalculator.NMtoLBFT(v);
      break;
    case UpgradeAttribute.WEIGHT:
      unit.quantity = Options.IsMetric ? v : CarCalculator.KGtoLBS(v);
      break;
    default:
      unit.quantity = v; 
      break;
    }
    return unit;
  }
  public static float operator -( MeasurementUnit l, MeasurementUnit r ) {
    return l.quantity - r.quantity;
  }

  public static bool operator >( MeasurementUnit l, MeasurementUnit r ) {
    return l.quantity > r.quantity;
  }

  public static bool operator <( MeasurementUnit l, MeasurementUnit r ) {
    return l.quantity < r.quantity;
  }

  public static MeasurementUnit Max( MeasurementUnit l, MeasurementUnit r ) {
    return l > r ? l : r;
  }

  public static MeasurementUnit Min( MeasurementUnit l, MeasurementUnit r ) {
    return l < r ? l : r;
  }
  
  /// <summary>
  /// Uses Mathf.Approximately, so any quantity within float tolerance of zero counts as zero.
  /// </summary>
  public static bool IsZero( MeasurementUnit u ) {
    return Mathf.Approximately(0f, u.quantity);
  }
}
