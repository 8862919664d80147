namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Sole value, sent as i32 0, so its number must stay fixed.
  /// </summary>
  public enum CrewRacerWorkType {
    RACE_ONE = 0,
  }
}
