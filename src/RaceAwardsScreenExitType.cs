/// <summary>
/// Choices for leaving the race awards screen.
/// </summary>
public enum RaceAwardsScreenExitType
{
    UPGRADE,
    MAP,
    BACK,
    RTM_RESTART
}
