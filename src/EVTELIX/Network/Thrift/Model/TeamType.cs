namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Numbering starts at 0, so an unassigned TeamType reads as CLOSED.
  /// </summary>
  public enum TeamType {
    CLOSED = 0,
    OPEN = 1,
  }
}
