namespace EVTELIX.Network.Thrift.Model {
  public enum UpgradeBlueprintImproverType {
    MODIFY_1 = 0,
    MODIFY_2 = 1,
    MODIFY_3 = 2,
    MODIFY_4 = 3,
    UPGRADE_1 = 4,
    UPGRADE_2 = 5,
  }
}
