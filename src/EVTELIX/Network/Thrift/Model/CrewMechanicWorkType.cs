namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// BLUEPRINT_CREATE is 0, so it is also default(CrewMechanicWorkType).
  /// </summary>
  public enum CrewMechanicWorkType {
    BLUEPRINT_CREATE = 0,
    BLUEPRINT_MODIFY = 1,
    BLUEPRINT_UPGRADE = 2,
  }
}
