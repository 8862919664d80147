using System.Collections.Generic;

namespace EVTELIX.Network.Thrift.Model
{
  public static class network_profileConstants
  {
    /// <summary>
    /// Gears range over 300 to 6000, and final drive over 2000 to 6000.
    /// </summary>
    public static int GEARBOX_TUNING_GEAR_MIN_VALUE = 300;
    public static int GEARBOX_TUNING_GEAR_MAX_VALUE = 6000;
    public static int GEARBOX_TUNING_FINAL_DRIVE_MIN_VALUE = 2000;
    public static int GEARBOX_TUNING_FINAL_DRIVE_MAX_VALUE = 6000;
    /// <summary>
    /// A symmetric range from -10 to 10, with zero in the middle.
    /// </summary>
    public static int OVER_REV_LIMITER_MIN_VALUE = -10;
    public static int OVER_REV_LIMITER_MAX_VALUE = 10;
    public static int DEFAULT_INVENTORY_SLOTS = 20;
  }
}
