namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// The numbers, not the names, identify each value, so keep them fixed once peers use them.
  /// </summary>
  public enum License {
    LICENSE_1 = 0,
    LICENSE_2 = 1,
  }
}
