namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Sent as its I32 number, so existing values must keep their numbers.
  /// </summary>
  public enum VipBonusType {
    IN_APP_AMOUNT = 0,
    IN_APP_VIP_POINTS = 1,
  }
}
