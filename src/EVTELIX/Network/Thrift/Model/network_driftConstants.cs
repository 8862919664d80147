using System.Collections.Generic;

namespace EVTELIX.Network.Thrift.Model
{
  public static class network_driftConstants
  {
    public static int SECS_TO_MILLISECS = 1000;
    public static int TRACKING_TICK_INTERVAL = 2;
    /// <summary>
    /// 40 ms matches TRACKING_TICK_DELTA_TIME_SECS of 0.04 s, so change both together.
    /// </summary>
    public static int TRACKING_TICK_DELTA_TIME = 40;
    public static double TRACKING_TICK_DELTA_TIME_SECS = 0.04;
    /// <summary>
    /// 90000 ms is 90 s at SECS_TO_MILLISECS.
    /// </summary>
    public static int RACE_DURATION = 90000;
    public static int CAR_WHEELS_COUNT = 4;
    public static double CAR_FLYING_MIN_SPEED = 1.0;
    public static double CAR_DRIFT_ROTATION_BACKWARD_MIN_ANGLE = 120.0;
    public static double CAR_DRIFT_ROTATION_BACKWARD_MAX_ANGLE = 240.0;
    public static double CAR_DRIFT_WHEEL_ANGLE_OFFSET = 90.0;
  }
}
