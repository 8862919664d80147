namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Values start at 0, so ONE is 0 and THREE is 2 on the wire.
  /// </summary>
  public enum PlayerLeagueLevel {
    ONE = 0,
    TWO = 1,
    THREE = 2,
  }
}
