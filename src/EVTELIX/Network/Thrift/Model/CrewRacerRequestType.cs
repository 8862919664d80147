namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Values cross the wire as i32, so keep each number fixed.
  /// </summary>
  public enum CrewRacerRequestType {
    CLAIM = 0,
    DO_IT_NOW = 1,
    ORDER = 2,
  }
}
