namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// The only member is 0, which is also what an unassigned Id reads as.
  /// </summary>
  public enum DriftRacePointId {
    POINT_1 = 0,
  }
}
