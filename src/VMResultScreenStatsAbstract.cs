/*
 * Base for statistics subscreens that show a row per gear shift and nitro use. SetUpStatistics
 * clears every row, switches on the rows that the switch events use, then spaces the active rows
 * evenly and centres them within maxShiftInfoXPos.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class VMResultScreenStatsAbstract : DeprecatedViewModelAbstract
{
    [SerializeField] protected RaceStatsDistanceMarks raceStatsDistanceMarks;

    [SerializeField] protected RaceStatsShiftInfo[] playerShiftGears;
    [SerializeField] protected RaceStatsShiftInfo playerShiftNitro;
    [SerializeField] protected float maxShiftInfoXPos;
    [SerializeField] protected float maxShiftAnchorXPos;
    [SerializeField] protected float maxInfosDistance;

    protected void SetUpStatistics(FullStatistics statistics, RaceStatsShiftInfo[] gears, RaceStatsShiftInfo nitro, int direction = 1)
    {
        for (int gearIndex = 0; gearIndex < gears.Length; gearIndex++)
        {
            gears[gearIndex].Init(null, 0f);
        }
        nitro.Init(null, 0f);

        // Slot 0 is kept for the START event; GEAR events fill slots 1, 2 and so on in list order.
        int nextGearIndex = 1;
        List<RaceStatsShiftInfo> activeList = new List<RaceStatsShiftInfo>(0);
        for (int idx = 0; idx < statistics.SwitchDataList.Count; idx++)
        {
            SwitchData switchData = statistics.SwitchDataList[idx];
            if (switchData.Type == SwitchType.START)
            {
                gears[0].Init(switchData, maxShiftAnchorXPos);
                // Inserted at the front so the start row is numbered first wherever START appears
                // in the list.
                activeList.Insert(0, gears[0]);
            }
            else if (switchData.Type == SwitchType.GEAR)
            {
                gears[nextGearIndex].Init(switchData, maxShiftAnchorXPos);
                activeList.Add(gears[nextGearIndex]);
                nextGearIndex++;
            }
            else if (switchData.Type == SwitchType.NITRO)
            {
                nitro.Init(switchData, maxShiftAnchorXPos);
                activeList.Add(nitro);
            }
        }

        // Spacing is the width split over the gaps and capped at maxInfosDistance. For example,
        // width 600 with 4 rows and a cap of 150 gives min(150, 200) = 150, a start of (600 - 450)
        // / 2 = 75, and rows at 75, 225, 375 and 525. A single row divides by zero, so it gets the
        // cap and sits at the centre.
        float xPosDistance = Mathf.Min(maxInfosDistance, maxShiftInfoXPos / (activeList.Count - 1));
        float prevXPos = (maxShiftInfoXPos - xPosDistance * (activeList.Count - 1)) / 2;
        for (int idx = 0; idx < activeList.Count; idx++)
        {
            RaceStatsShiftInfo infoRow = activeList[idx];
            // Row numbers take the sign of direction, so -1 numbers the rows -1, -2, ... and 1
            // numbers them 1, 2, ...
            infoRow.SetNumberAndXPos((idx + 1) * (int)Mathf.Sign(direction), activeList.Count, prevXPos);
            prevXPos += xPosDistance;
        }
    }
}
