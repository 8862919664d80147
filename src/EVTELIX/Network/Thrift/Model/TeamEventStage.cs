namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// The numbers are what an i32 field carries. Keep them fixed when adding stages.
  /// </summary>
  public enum TeamEventStage {
    DAY_1 = 0,
    DAY_2 = 1,
    DAY_3 = 2,
  }
}
