/// <summary>
/// Statistics subscreen that takes the player statistics from the first VMAbstractResultScreenAlone
/// found in the scene, and closes itself if that screen or its statistics are missing. Otherwise it
/// sets the distance marks and lays out the player's shift rows with direction -1.
/// </summary>
public class VMResultScreenStats : VMResultScreenStatsAbstract
{
    private FullPlayerStatistics playerStatistics;

    protected override void OnStart()
    {
        VMAbstractResultScreenAlone screenController = FindObjectOfType<VMAbstractResultScreenAlone>();
        if (screenController == null)
        {
            CloseScreen();
            return;
        }

        playerStatistics = screenController.playerStatistics;
        if (playerStatistics == null)
        {
            CloseScreen();
            return;
        }

        raceStatsDistanceMarks.SetDistanceMarks(playerStatistics.RaceDistance);
        SetUpStatistics(playerStatistics, playerShiftGears, playerShiftNitro, -1);
    }
}
