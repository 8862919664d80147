namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These integers are the wire form; renumbering changes what the other side decodes.
  /// </summary>
  public enum PurchaseSource {
    Lobby = 0,
    Popup = 1,
    Shop = 2,
    Unknown = 3,
  }
}
