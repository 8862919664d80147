namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Numbering starts at 1001, so the default value 0 is not a member of this type.
  /// </summary>
  public enum TuningAtelier {
    ABT = 1001,
    LB = 1002,
    WCC = 1003,
    FOOSE = 1004,
  }
}
