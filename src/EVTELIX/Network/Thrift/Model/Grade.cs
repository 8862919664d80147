namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// NONE = 0 is the enum's default, the value an unassigned Grade holds.
  /// </summary>
  public enum Grade {
    NONE = 0,
    BAD = 1,
    GOOD = 2,
    PERFECT = 3,
    OVERREV = 4,
  }
}
