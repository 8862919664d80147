/*
 * Shows a test-drive comparison. The top labels hold the player's result from
 * RaceDriver.RacerStatistics and the bottom labels hold the test driver's from
 * RaceDriver.DriverStatistics. Both shift layouts are then built, with the player's rows numbered
 * negatively (direction -1) and the opponent's positively.
 */
using UnityEngine;

public class VMResultScreenTestDrive : VMResultScreenStatsAbstract
{
    [SerializeField] private UILabel statsTopDistanceLabel;
    [SerializeField] private UILabel statsTopTitleLabel;
    [SerializeField] private UILabel statsTopTimeLabel;
    [SerializeField] private UILabel statsBottomDistanceLabel;
    [SerializeField] private UILabel statsBottomTitleLabel;
    [SerializeField] private UILabel statsBottomTimeLabel;
    [SerializeField] private N2OLabelChangeCase[] caseChangers;

    [SerializeField] private RaceStatsShiftInfo[] opponentShiftGears;
    [SerializeField] private RaceStatsShiftInfo opponentShiftNitro;


    protected override void OnStart()
    {
        string resultDistanceLabel = RaceDriver.RaceDistance.Localize();
        statsBottomDistanceLabel.text = statsTopDistanceLabel.text = resultDistanceLabel;
        
        statsTopTitleLabel.text = "labelYourResult".Localize();
        // The bottom title depends on whether a custom player car is set for the test drive.
        statsBottomTitleLabel.text = RaceShopTestDrive.CustomPlayerCar != null ? "labelTDRaceResult".Localize() :
                    "labelTestDriverResults".Localize();

        statsTopTimeLabel.text = RaceDriver.RacerStatistics.ClientTime.ToLocalizedSec();
        statsBottomTimeLabel.text = RaceDriver.DriverStatistics.ClientTime.ToLocalizedSec();

        // Case changers run after all label texts are assigned, so they act on the final text.
        foreach (N2OLabelChangeCase caseChanger in caseChangers)
        {
            caseChanger.Apply();
        }

        raceStatsDistanceMarks.SetDistanceMarks(RaceDriver.RaceDistance);
        SetUpStatistics(RaceDriver.RacerStatistics, playerShiftGears, playerShiftNitro, -1);
        SetUpStatistics(RaceDriver.DriverStatistics, opponentShiftGears, opponentShiftNitro, 1);
    }
}
