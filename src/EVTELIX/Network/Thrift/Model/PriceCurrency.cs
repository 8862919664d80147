namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// The explicit numbers fix each member's integer value whatever the declaration order.
  /// </summary>
  public enum PriceCurrency {
    Soft = 0,
    Premium = 1,
  }
}
