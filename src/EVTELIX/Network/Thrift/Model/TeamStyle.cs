namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// A number with no named member still casts into this type unchanged.
  /// </summary>
  public enum TeamStyle {
    GENERAL = 0,
  }
}
