/*
 * Base for the result stats screens, turning per-shift switch records into display models.
 * InitStats walks a list of switches and routes each one to a gear or nitro slot of the shift
 * data. For each switch it fills grade text and color, then rounded time, speed and RPM, then
 * marks it visible and places it along a fixed-length line. Subclasses store the ResultStatistics
 * through Init and call InitStats for each side, with the isPlayer flag choosing the vertical
 * offsets.
 */
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public abstract class AbstractStatsController : AbstractScreenControllerInit<ResultStatistics> {
    /// <summary>
    /// Width that RelativePosition is scaled by, so 0 maps to x 0 and 1 maps to x 1522.
    /// </summary>
    private const float LINE_LENGTH = 1522f;
    /// <summary>
    /// Grade colors given as 0–255 components divided by 255; the gray one is used for any grade
    /// that has no case of its own.
    /// </summary>
    private static readonly Color COLOR_NA = new Color(100.0f / 255, 100.0f / 255, 100.0f / 255);
    private static readonly Color COLOR_BAD = new Color(1f, 0f, 0f, 1);
    private static readonly Color COLOR_GOOD = new Color(115.0f / 255, 245.0f / 255, 70.0f / 255, 1);
    private static readonly Color COLOR_PERFECT = new Color(1f, 160.0f / 255, 0f, 1);

    [SerializeField] protected Transform Dist60Ft;
    [SerializeField] protected Transform Dist165Ft;
    [SerializeField] protected Transform Dist330Ft;
    [SerializeField] protected Transform Dist18Mile;
    [SerializeField] protected Transform Dist1000Ft;
    [SerializeField] protected Transform Dist14Mile;
    [SerializeField] protected Transform Dist12Mile;
    [SerializeField] protected Transform Dist1Mile;
    [SerializeField] protected GearSwitchData PlayerGearSwitchData;

    protected ResultStatistics Statistics;

    public override void Init(ResultStatistics data) {
        Statistics = data;
    }

    /// <summary>
    /// Switches are handled in list order: nitro entries always fill player.Nitro, and every other
    /// entry takes the next gear slot starting at Gear2. For example, [gear, nitro, gear] fills
    /// Gear2 as "01", Nitro as "02" and Gear3 as "03".
    /// </summary>
    protected void InitStats(NDataPlayerGearShifts player, List<SwitchData> switchData, bool isPlayer) {
        int i = 0;
        float y;
        NDataGearShiftingStats gearStat;
        for (int j = 0; j < switchData.Count; j++) {
            if (switchData[j].Type == SwitchType.NITRO) {
                // Nitro markers sit at y -18 for the player and at -41.8 for the opponent.
                y = isPlayer ? -18 : -41.8f;
                gearStat = player.Nitro;
                SetGrade(switchData[j].Grade, gearStat);
                SetStats(switchData[j], gearStat);
            } else {
                // Gear markers sit at +12.5 for the player and at -12.5 for the opponent.
                y = isPlayer ? 12.5f : -12.5f;
                gearStat = GetGearStat(player, i++);
                SetGrade(switchData[j].Grade, gearStat);
                SetStats(switchData[j], gearStat);
            }
            gearStat.Visibility = true;
            // The label is "0" plus the one-based index, so the tenth entry becomes "010".
            gearStat.Position = "0" + (j + 1);
            // x = 1522 × RelativePosition, so 0.25 gives 380.5.
            gearStat.AnchorPosition = new Vector3(LINE_LENGTH * switchData[j].RelativePosition, y, 0);
        }
    }

    /// <summary>
    /// Maps the running gear counter 0..6 to Gear2..Gear8; any larger index falls back to the Nitro
    /// slot.
    /// </summary>
    private NDataGearShiftingStats GetGearStat(NDataPlayerGearShifts player, int index) {
        switch (index) {
            case 0: return player.Gear2;
            case 1: return player.Gear3;
            case 2: return player.Gear4;
            case 3: return player.Gear5;
            case 4: return player.Gear6;
            case 5: return player.Gear7;
            case 6: return player.Gear8;
        }
        return player.Nitro;
    }

    /// <summary>
    /// Resets to gray and the NA label first, so any grade not matched below keeps those defaults.
    /// </summary>
    private void SetGrade(Grade grade, NDataGearShiftingStats gearStat) {
        gearStat.Color = COLOR_NA;
        gearStat.Grade = Localization.Get("labelNA");
        switch (grade) {
            case Grade.BAD:
                gearStat.Color = COLOR_BAD;
                gearStat.Grade = Localization.Get("labelOverRevStat");
                break;
            case Grade.GOOD:
                gearStat.Color = COLOR_GOOD;
                gearStat.Grade = Localization.Get("labelGood");
                break;
            case Grade.PERFECT:
                gearStat.Color = COLOR_PERFECT;
                gearStat.Grade = Localization.Get("labelPerfect");
                break;
        }
    }

    private void SetStats(SwitchData switchData, NDataGearShiftingStats gearStat) {
        // Rounds to two decimals before formatting: 3.456 becomes Round(345.6) / 100 = 3.46; speed
        // is rounded the same way.
        float time = Mathf.Round(switchData.Time * 100) / 100;
        gearStat.Time = time.ToLocalizedSec(2, true);
        float speed = Mathf.Round(switchData.Speed * 100) / 100;
        gearStat.Speed = speed.ToLocalizedSpeed(2, true);
        gearStat.RPM = switchData.Rpm.ToLocalizedRPM();
    }

    /// <summary>
    /// Inspector-assigned widget groups: a start marker, a list of gear markers and a nitro marker,
    /// each built from the same set of sprites and labels.
    /// </summary>
    [System.Serializable]
    public class GearSwitchData {
        public GearData Start;
        public List<GearData> Gears;
        public GearData Nitro;
    }

    [System.Serializable]
    public class GearData {
        public UISprite GearAnchor;
        public UISprite GearAnchorLine;
        public UISprite GearSwitchBack;
        public UISprite GearSwitchDownLine;
        public UISprite GearSwitchHorisontalLine;
        public UILabel GearSwitchRpm;
        public UILabel GearSwitchTime;
        public UILabel GearSwitchSpeed;
        public UILabel GearSwitchGrade;
        public UILabel GearSwitchNumber;
    }
}
