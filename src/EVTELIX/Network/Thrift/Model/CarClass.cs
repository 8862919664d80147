namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Each value is sent as an i32 by CarClassTier, so existing numbers must stay fixed.
  /// </summary>
  public enum CarClass {
    COMPACT_SPORTS = 0,
    FUN = 1,
  }
}
