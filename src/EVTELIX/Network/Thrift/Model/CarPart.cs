namespace EVTELIX.Network.Thrift.Model {
  public enum CarPart {
    DOORS = 0,
    FRONT_BUMPER = 1,
    REAR_BUMPER = 2,
    HOOD = 3,
    MIRRORS = 4,
    SPOILER = 5,
    TOP = 6,
    TRUNK = 7,
    /// <summary>
    /// ALL is a value of its own, not a combination: members run 0 to 8 in sequence, so they are
    /// not bit flags.
    /// </summary>
    ALL = 8,
  }
}
