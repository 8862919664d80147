/*
 * Lays out the shift-timeline markers on the race result screen, choosing between a single-player
 * layout and a test-drive layout that shows player and opponent side by side. Init shows one stats
 * root, hides the other, fills the matching gear and nitro views from each statistics' switch
 * records, then sets the distance marks from the player's race distance. SetUpStatistics first
 * clears every view it was given, then re-initialises only those that have a record. It spreads
 * the filled views evenly across a fixed width and numbers them in record order.
 */
using System.Collections.Generic;
using UnityEngine;

public class RaceResultShiftStats : MonoBehaviour
{
    [SerializeField]
    private RaceStatsDistanceMarks raceStatsDistanceMarks;
    [SerializeField]
    private RaceStatsDistanceMarks raceDriverStatsDistanceMarks;

    [SerializeField]
    private RaceStatsShiftInfo[] playerShiftGears;
    [SerializeField]
    private RaceStatsShiftInfo playerShiftNitro;

    [SerializeField]
    private RaceStatsShiftInfo[] raceDrivePlayerShiftGears;
    [SerializeField]
    private RaceStatsShiftInfo raceDrivePlayerShiftNitro;

    [SerializeField]
    private RaceStatsShiftInfo[] raceDriveOpponentShiftGears;
    [SerializeField]
    private RaceStatsShiftInfo raceDriveOpponentShiftNitro;

    [SerializeField]
    private GameObject commonStats;
    [SerializeField]
    private GameObject raceDriverStats;

    [SerializeField]
    protected float maxShiftInfoXPos;
    [SerializeField]
    protected float maxShiftAnchorXPos;
    [SerializeField]
    protected float maxInfosDistance;

    /// <summary>
    /// The test-drive layout is used only when opponent statistics exist and are flagged as a test
    /// drive; otherwise only player data is shown. playerStatistics is dereferenced in both
    /// branches.
    /// </summary>
    public void Init(FullPlayerStatistics playerStatistics, FullStatistics opponentStatistics)
    {
        if (opponentStatistics != null && opponentStatistics.IsTestDrive)
        {
            commonStats.SetActive(false);
            raceDriverStats.SetActive(true);

            // The player passes direction -1, so its markers are numbered -1, -2, …, while the
            // opponent's keep positive numbers.
            SetUpStatistics(playerStatistics, raceDrivePlayerShiftGears, raceDrivePlayerShiftNitro, -1);
            SetUpStatistics(opponentStatistics, raceDriveOpponentShiftGears, raceDriveOpponentShiftNitro);

            raceDriverStatsDistanceMarks.SetDistanceMarks(playerStatistics.RaceDistance);
        }
        else
        {
            SetUpStatistics(playerStatistics, playerShiftGears, playerShiftNitro, -1);

            commonStats.SetActive(true);
            raceDriverStats.SetActive(false);

            raceStatsDistanceMarks.SetDistanceMarks(playerStatistics.RaceDistance);
        }
    }

    /// <summary>
    /// direction only matters by its sign, and Mathf.Sign returns 1 for 0. gears needs slot 0 for
    /// START plus one slot per GEAR record.
    /// </summary>
    protected void SetUpStatistics(FullStatistics statistics, RaceStatsShiftInfo[] gears, RaceStatsShiftInfo nitro, int direction = 1)
    {
        int gearIndex = 1;
        var orderedInfoViewsArr = new List<RaceStatsShiftInfo>(0);
        // Reset every view first so that a slot with no matching record this time is cleared.
        for (var i = 0; i < gears.Length; i++)
        {
            gears[i].Init(null, 0);
        }
        nitro.Init(null, 0f);

        for (var i = 0; i < statistics.SwitchDataList.Count; i++)
        {
            SwitchData sd = statistics.SwitchDataList[i];
            switch (sd.Type)
            {
                case SwitchType.START:
                    gears[0].Init(sd, maxShiftAnchorXPos);
                    // START is inserted at the front, so it is numbered first even if its record
                    // comes later in the list.
                    orderedInfoViewsArr.Insert(0, gears[0]);
                    break;
                case SwitchType.GEAR:
                    gears[gearIndex].Init(sd, maxShiftAnchorXPos);
                    orderedInfoViewsArr.Add(gears[gearIndex]);
                    gearIndex++;
                    break;
                case SwitchType.NITRO:
                    nitro.Init(sd, maxShiftAnchorXPos);
                    orderedInfoViewsArr.Add(nitro);
                    break;
                default:
                    break;
            }
        }

        // Spacing is the smaller of maxInfosDistance and the width split into count-1 gaps. With
        // one view the division gives infinity, so aDist becomes maxInfosDistance.
        float aDist = Mathf.Min(maxInfosDistance, maxShiftInfoXPos / (orderedInfoViewsArr.Count - 1));
        // Centres the row: with width 600, max gap 100 and 4 views, aDist = min(100, 200) = 100
        // and posX starts at (600 - 300) / 2 = 150, giving 150, 250, 350, 450.
        float posX = (maxShiftInfoXPos - aDist * (orderedInfoViewsArr.Count - 1)) / 2;
        for (var i = 0; i < orderedInfoViewsArr.Count; i++)
        {
            orderedInfoViewsArr[i].SetNumberAndXPos((i + 1) * (int)Mathf.Sign(direction), orderedInfoViewsArr.Count, posX);
            posX += aDist;
        }
    }
}
