/*
 * Turns a car's test-drive records into the display strings of a race-record data context. The
 * source is either a server record or a locally stored entry. A null server record or an invalid
 * local entry shows the localized not-available label in both fields. Otherwise the speed is shown
 * in km/h or mph according to the options, and the time in seconds with three decimals.
 */
using UnityEngine;

public class TestDriverManager : InjectTarget
{
    public void UpdateRecords(EVTELIX.Network.Thrift.Model.PlayerCarRecords record, NDataContextRaceRecord stats)
    {
        if (record == null)
        {
            Empty(stats);
        }
        else
        {
            // Server values arrive scaled by 1000, e.g. TopSpeed 245678 becomes 245.678 and
            // BestTime 12345 becomes 12.345 seconds; local entries are used unscaled.
            var maxSpeed = record.TopSpeed/1000.0f;
            var bestTime = record.BestTime/1000.0f;
            Update(maxSpeed, bestTime, stats);
        }
    }

    public void UpdateRecords(EVTELIX.BinarySerialized.TestDriverRaceData.Entry record, NDataContextRaceRecord stats)
    {
        if (record.IsValid())
        {
            var maxSpeed = record.topSpeed;
            var bestTime = record.bestTime;
            Update(maxSpeed, bestTime, stats);
        }
        else
        {
            Empty(stats);
        }
    }

    private void Empty(NDataContextRaceRecord stats)
    {
        var naString = Localization.Get("labelNA");
        stats.MaxSpeed = naString;
        stats.BestTime = naString;
    }

    private void Update(float maxSpeed, float bestTime, NDataContextRaceRecord stats)
    {
        // The speed is floored before any mph conversion, so 245.678 shows as "245 km/h"; the
        // converted mph value is then rounded by the "0" format.
        float speed = Mathf.FloorToInt(maxSpeed);

        stats.MaxSpeed = Options.IsMetric ? speed.ToString("0") + " " + Localization.Get("labelKMH") : CarCalculator.KMHtoMPH(speed).ToString("0") + " " + Localization.Get("labelMPH");
        stats.BestTime = bestTime.ToString("#0.000") + " " + Localization.Get("labelSEC");
    }
}
