namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Members travel by number, so WHITE must stay 0.
  /// </summary>
  public enum UpgradeBlueprintType {
    WHITE = 0,
  }
}
