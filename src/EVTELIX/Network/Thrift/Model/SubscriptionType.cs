namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These integers are the wire values; a stored number changes meaning if reordered.
  /// </summary>
  public enum SubscriptionType {
    GOLD_PASS = 0,
    VIP_STATUS = 1,
  }
}
