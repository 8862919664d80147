namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// The numeric values go over the wire, and renumbering breaks existing peers.
  /// </summary>
  public enum PlayerLeague {
    BRONZE = 0,
    SILVER = 1,
    GOLD = 2,
    DIAMOND = 3,
    BLACK = 4,
  }
}
