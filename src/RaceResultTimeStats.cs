/*
 * Fills the time section of the race result screen for the player and an optional opponent. Init
 * maps the race distance to three intermediate distances. It passes them to both rows so the split
 * columns line up with the distance header labels, and it picks metric or imperial acceleration
 * captions. The player row reuses the opponent row's filling logic and adds a new-record
 * highlight. Missing or invalid values are shown as the localised "not available" text.
 */
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public class RaceResultTimeStats : MonoBehaviour
{
    [SerializeField]
    private PlayerTimeStats playerTimeStats;
    [SerializeField]
    private OpponentTimeStats opponentTimeStats;
    [SerializeField]
    private GameObject opponentStatsGO;

    [SerializeField]
    private UILabel labelDistance1;
    [SerializeField]
    private UILabel labelDistance2;
    [SerializeField]
    private UILabel labelDistance3;
    [SerializeField]
    private UILabel label60Accel;
    [SerializeField]
    private UILabel label100Accel;

    public void Init(FullPlayerStatistics playerStatistics, FullStatistics opponentStatistics, bool hasNewRecord = false)
    {
        // Always returns three entries. Indexes 0–2 are used below and by both rows.
        Distance[] currSubDistances = GetSubDistancesByDistance(playerStatistics.RaceDistance);

        playerTimeStats.Init(playerStatistics, currSubDistances, hasNewRecord);
        // Called even when opponentStatistics is null; the row's Init then shows "not available"
        // everywhere.
        opponentTimeStats.Init(opponentStatistics, currSubDistances);

        labelDistance1.text = currSubDistances[0].Localize();
        labelDistance2.text = currSubDistances[1].Localize();
        labelDistance3.text = currSubDistances[2].Localize();

        label60Accel.text = Localization.Get(Options.IsMetric ? "carAccelerationTime-metric" : "carAccelerationTime");
        label100Accel.text = Localization.Get(Options.IsMetric ? "carAccelerationTime100-metric" : "carAccelerationTime100");
    }

    /// <summary>
    /// Picks three checkpoints inside the race distance. For DISTANCE_1_2 these are 60 ft, 1/8 and
    /// 1/4; any distance not listed falls to 60 ft, 165 ft and 330 ft.
    /// </summary>
    private Distance[] GetSubDistancesByDistance(Distance distance)
    {
        switch (distance)
        {
            case Distance.DISTANCE_1:
                return new Distance[] { Distance.DISTANCE_60FT, Distance.DISTANCE_1_4, Distance.DISTANCE_1_2 };
            case Distance.DISTANCE_1_2:
                return new Distance[] { Distance.DISTANCE_60FT, Distance.DISTANCE_1_8, Distance.DISTANCE_1_4 };
            case Distance.DISTANCE_1_4:
                return new Distance[] { Distance.DISTANCE_60FT, Distance.DISTANCE_330FT, Distance.DISTANCE_1_8 };
            default:
                return new Distance[] { Distance.DISTANCE_60FT, Distance.DISTANCE_165FT, Distance.DISTANCE_330FT };
        }
    }

    /// <summary>
    /// Base row used directly for the opponent and by inheritance for the player. opponentTotalTime
    /// is protected so the subclass can recolour it.
    /// </summary>
    [System.Serializable]
    private class OpponentTimeStats
    {
        [SerializeField]
        protected UILabel opponentTotalTime;

        [SerializeField]
        private UILabel opponentReactionTime;
        [SerializeField]
        private UILabel opponent60AccelTime;
        [SerializeField]
        private UILabel opponent100AccelTime;
        [SerializeField]
        private UILabel opponentTopSpeed;

        [SerializeField]
        private UILabel opponent60ftTime;
        [SerializeField]
        private UILabel opponent330ftTime;
        [SerializeField]
        private UILabel opponent14MileTime;

        public void Init(FullStatistics stats, Distance[] subDistances)
        {
            // A missing opponent or a did-not-finish result blanks the whole row, including top
            // speed and splits.
            if (stats == null || stats.DNF)
            {
                var val = "labelNA".Localize();

                opponentTotalTime.text = val;

                opponentReactionTime.text = val;
                opponent60AccelTime.text = val;
                opponent100AccelTime.text = val;
                opponentTopSpeed.text = val;

                opponent60ftTime.text = val;
                opponent330ftTime.text = val;
                opponent14MileTime.text = val;
            }
            else
            {
                // Each value has its own validity bound. Total time must be positive and reaction
                // time may be zero. The 60 and 100 acceleration times must exceed one second, or
                // they show as not available.
                opponentTotalTime.text = stats.Time > 0f ? stats.Time.ToLocalizedSec() : Localization.Get("labelNA");
                opponentReactionTime.text = stats.ReactionTime >= 0f ? stats.ReactionTime.ToLocalizedSec(3, false) : Localization.Get("labelNA");
                opponent60AccelTime.text = stats.Time60 > 1f ? stats.Time60.ToLocalizedSec(3, false) : Localization.Get("labelNA");
                opponent100AccelTime.text = stats.Time100 > 1f ? stats.Time100.ToLocalizedSec(3, false) : Localization.Get("labelNA");
                opponentTopSpeed.text = stats.TopSpeed.ToLocalizedSpeed();

                // Despite the field names, these labels show whichever three sub-distances were
                // chosen for the race, not fixed 60 ft, 330 ft and quarter-mile points.
                opponent60ftTime.text = stats.GetDistanceDataTimeString(subDistances[0]);
                opponent330ftTime.text = stats.GetDistanceDataTimeString(subDistances[1]);
                opponent14MileTime.text = stats.GetDistanceDataTimeString(subDistances[2]);
            }
        }
    }

    [System.Serializable]
    private class PlayerTimeStats : OpponentTimeStats
    {
        [SerializeField]
        private GameObject newRecordGO;
        [SerializeField]
        private Color newRecordColor;

        /// <summary>
        /// Hides this method's inherited base-class version. The colour is applied before the base
        /// Init writes the text. When there is no new record the total-time label keeps whatever
        /// colour it already has.
        /// </summary>
        public void Init(FullStatistics stats, Distance[] subDistances, bool hasNewRecord = false)
        {
            newRecordGO.SetActive(hasNewRecord);
            if (hasNewRecord)
            {
                opponentTotalTime.color = newRecordColor;
            }
            base.Init(stats, subDistances);
        }
    }
}
