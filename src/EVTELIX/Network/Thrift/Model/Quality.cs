namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These integers are the wire form; changing one changes what the other side decodes.
  /// </summary>
  public enum Quality {
    POOR = 0,
    BAD = 1,
    GOOD = 2,
    PERFECT = 3,
  }
}
