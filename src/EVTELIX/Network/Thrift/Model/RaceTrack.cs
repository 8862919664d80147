namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// Thrift enums travel as their i32 values, so existing numbers must stay fixed.
  /// </summary>
  public enum RaceTrack {
    AmsterdamDay = 0,
    AmsterdamNight = 1,
    Dock = 2,
    DockDay = 3,
    DragStripV2Day = 4,
    DragStripV2Night = 5,
    SaltLakeV2Day = 6,
    SaltLakeV2Night = 7,
  }
}
