namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These numbers are the I32 wire form read by Event.Read, so changing them changes what a stored
  /// state means.
  /// </summary>
  public enum EventState {
    ASSIGNED = 0,
    STARTED = 1,
    COMPLETED = 2,
  }
}
