namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Has no named members; values arrive as ints cast in Read.
  /// </summary>
  public enum TeamBonusType {
  }
}
