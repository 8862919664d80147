/*
 * Shows a drift race's final score as a whole number, and lets the player return to the lobby or
 * start a new drift race on the Dock track.
 */
using UnityEngine;
using UnityEngine.UI;
using RaceTrack = EVTELIX.Network.Thrift.Model.RaceTrack;

public partial class DriftResultScreen : ScreenController
{
    [SerializeField]
    Text totalScoreText;
	
    /// <summary>
    /// Write-only; it sets the label and keeps no value to read back.
    /// </summary>
    public double TotalScore
    {
        // The cast truncates toward zero, so 1234.9 is shown as 1234.
        set{ totalScoreText.text = ((int)value).ToString(); }
    }

    public void Exit()
    {
        uiManager.LoadScene(SceneName.Lobby);
    }

    public void Restart()
    {
        uiManager.LoadRace<DriftRace>(RaceTrack.Dock);
    }
}
