using EVTELIX.Network.Thrift.Model;

namespace EVTELIX.Client.Thrift.Model
{
  /// <summary>
  /// Reads the times of a stored tuning test drive. Times holds fixed-point values
  /// (FIXED_FLOAT_PRECISION parts a second).
  /// </summary>
  public static class TuningTestRaceDataExtensions
  {
    /// <summary>
    /// Seconds the run took over the distance; float.MaxValue when the run has no time for it, so
    /// such a run never counts as the best one.
    /// </summary>
    public static float GetTimeSec(this TuningTestRaceData data, Distance distance)
    {
      int time;
      if (data.Times == null || !data.Times.TryGetValue(distance, out time))
      {
        return float.MaxValue;
      }
      return time / (float)network_commonConstants.FIXED_FLOAT_PRECISION;
    }
  }
}
