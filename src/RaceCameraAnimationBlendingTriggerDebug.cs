/// <summary>
/// Adds no members and inherits all blending behaviour unchanged.
/// </summary>
public class RaceCameraAnimationBlendingTriggerDebug : RaceCameraAnimationBlendingTrigger
{
}
