namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These numbers are the wire form; reordering members changes what peers decode.
  /// </summary>
  public enum CrewSpeciality {
    RACER = 0,
    MANAGER = 1,
    PROMOTER = 2,
    MECHANIC = 3,
  }
}
