namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Keys of Customization.Decals, sent as i32; keep these numbers stable.
  /// </summary>
  public enum DecalView {
    LEFT = 0,
    RIGHT = 1,
    TOP = 2,
  }
}
