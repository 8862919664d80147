namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// DISTANCE_0 is 9, not 0; the wire uses these numbers, not member order.
  /// </summary>
  public enum Distance {
    DISTANCE_1 = 0,
    DISTANCE_1_2 = 1,
    DISTANCE_1_4 = 2,
    DISTANCE_1_8 = 3,
    DISTANCE_60FT = 4,
    DISTANCE_85FT = 5,
    DISTANCE_165FT = 6,
    DISTANCE_330FT = 7,
    DISTANCE_1000FT = 8,
    DISTANCE_0 = 9,
  }
}
