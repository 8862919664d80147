namespace EVTELIX.Network.Thrift.Model {
  /// <summary>The free gifts, one a box type.</summary>
  public enum GiftType {
    BASIC_PRIZE_BOX = 0,
    PRO_PRIZE_BOX = 1,
    ELITE_PRIZE_BOX = 2,
  }
}
