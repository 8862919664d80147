namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These integers are the wire form; keep each value unchanged.
  /// </summary>
  public enum PurchaseProductBadge {
    NONE = 0,
    BEST_VALUE = 1,
    MOST_POPULAR = 2,
  }
}
