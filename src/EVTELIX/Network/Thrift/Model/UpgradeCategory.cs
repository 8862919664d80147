namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// This numbering differs from the field IDs in Upgrades, and the values must stay fixed.
  /// </summary>
  public enum UpgradeCategory {
    DRIVETRAIN = 0,
    ENGINE = 1,
    FORCED_INDUCTION = 2,
    INTAKE = 3,
    NITRO = 4,
    TIRES = 5,
    WEIGHT = 6,
  }
}
