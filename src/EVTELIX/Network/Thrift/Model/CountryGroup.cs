namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Values are pinned explicitly, so reordering members keeps each integer unchanged.
  /// </summary>
  public enum CountryGroup {
    A = 0,
    B = 1,
    C = 2,
    D = 3,
  }
}
