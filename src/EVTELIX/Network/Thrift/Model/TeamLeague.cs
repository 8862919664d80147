namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// BRONZE is 0, so a default or uninitialised value of this type is BRONZE.
  /// </summary>
  public enum TeamLeague {
    BRONZE = 0,
    BLACK = 1,
  }
}
