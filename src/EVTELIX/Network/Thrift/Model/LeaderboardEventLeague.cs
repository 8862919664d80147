namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Sent as its number, so renumbering a member changes its meaning on the wire.
  /// </summary>
  public enum LeaderboardEventLeague {
    BRONZE = 0,
    SILVER = 1,
    GOLD = 2,
  }
}
