namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Each member has an explicit integer; changing one changes what the other side reads.
  /// </summary>
  public enum WildCardType {
    BLUEPRINT_BLUE = 0,
    BLUEPRINT_YELLOW = 1,
    BLUEPRINT_BLACK = 2,
  }
}
