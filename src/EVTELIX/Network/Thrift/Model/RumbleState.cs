namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Carried on the wire as these integers, so the numbers must stay fixed.
  /// </summary>
  public enum RumbleState {
    PREPARATION = 0,
    STARTED = 1,
    COMPLETED = 2,
  }
}
