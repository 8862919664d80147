namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Sent by number, so TOYO must stay 0 for data already stored.
  /// </summary>
  public enum UpgradeBrand {
    TOYO = 0,
  }
}
