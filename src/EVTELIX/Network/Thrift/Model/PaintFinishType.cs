namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Peers exchange the numeric values, so keep existing numbers unchanged.
  /// </summary>
  public enum PaintFinishType {
    CARBON_GLOSS = 0,
    GLOSS = 1,
    MATTE = 2,
    METALLIC = 3,
    PEARL = 4,
  }
}
