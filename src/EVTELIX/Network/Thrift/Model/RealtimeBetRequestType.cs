namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Values are sent as their numbers, so existing entries must keep them.
  /// </summary>
  public enum RealtimeBetRequestType {
    CALL = 0,
    FOLD = 1,
    RAISE_CASH = 2,
    RAISE_GOLD = 3,
    STATUS = 4,
  }
}
