namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These numbers are the values sent on the wire, so renumbering breaks peers that decode them.
  /// </summary>
  public enum PrizeBoxType {
    BASIC = 0,
    PRO = 1,
    ELITE = 2,
  }
}
