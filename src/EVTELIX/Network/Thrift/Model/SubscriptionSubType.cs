namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Sent as i32. Renumbering a member changes what goes on the wire.
  /// </summary>
  public enum SubscriptionSubType {
    GOLD_PASS_MONTH = 0,
    GOLD_PASS_YEAR = 1,
    GOLD_PASS_LIFETIME = 2,
    GOLD_PASS_CUSTOM = 3,
  }
}
