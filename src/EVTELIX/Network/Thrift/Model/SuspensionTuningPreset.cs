namespace EVTELIX.Network.Thrift.Model {
  public enum SuspensionTuningPreset {
    /// <summary>
    /// DRAG is 0, so default(SuspensionTuningPreset) is DRAG.
    /// </summary>
    DRAG = 0,
  }
}
