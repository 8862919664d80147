namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Starts at 1, so default(UpgradeUnit) is 0, which is not a named member.
  /// </summary>
  public enum UpgradeUnit {
    UNIT_1 = 1,
    UNIT_2 = 2,
    UNIT_3 = 3,
    UNIT_4 = 4,
    UNIT_5 = 5,
  }
}
