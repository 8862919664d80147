namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These numbers are the wire values, sent as i32 map keys in Upgrades, so never renumber them.
  /// </summary>
  public enum UpgradeBlueprintImproverType {
    UPGRADE_1 = 0,
    UPGRADE_2 = 1,
    MODIFY_1 = 2,
    MODIFY_2 = 3,
    MODIFY_3 = 4,
    MODIFY_4 = 5,
  }
}
