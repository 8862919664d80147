namespace EVTELIX.Network.Thrift.Model {
  /// <summary>
  /// These numbers are what peers exchange. Renumbering a member changes how existing values are
  /// understood.
  /// </summary>
  public enum DriftRaceTrackingType {
    CarFrontLeftWheelAboveRoad = 0,
    CarFrontRightWheelAboveRoad = 1,
    CarRearLeftWheelAboveRoad = 2,
    CarRearRightWheelAboveRoad = 3,
    CarWasRoadCollision = 4,
    CarWasNotRoadCollision = 5,
    CarWasHitCollision = 6,
    WasScorePenaltyCollision = 7,
  }
}
