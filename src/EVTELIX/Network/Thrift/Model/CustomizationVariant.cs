namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Single-letter names; only the i32 numbers cross the wire, so keep them fixed.
  /// </summary>
  public enum CustomizationVariant {
    A = 0,
    G = 1,
    H = 2,
    R = 3,
    S = 4,
    V = 5,
  }
}
