namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// CUSTOMIZATION is pinned to 0, which is also default(Coupon).
  /// </summary>
  public enum Coupon {
    CUSTOMIZATION = 0,
  }
}
