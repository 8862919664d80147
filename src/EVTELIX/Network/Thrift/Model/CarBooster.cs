namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Members carry explicit numbers, so reordering them does not change any value.
  /// </summary>
  public enum CarBooster {
    GRIP_BOOST = 0,
    NITRO_BOOST = 1,
    PERFECT_RT_BOOST = 2,
    POWER_BOOST = 3,
  }
}
