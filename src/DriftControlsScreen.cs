/*
 * Pauses game time while the drift-controls choice is open, saves the chosen scheme and closes;
 * the hardware back button goes to the lobby instead.
 */
using UnityEngine;


public class DriftControlsScreen : ScreenController
{
    protected override void OnShow()
    {
        // A time scale of 0 freezes time-scaled gameplay behind the screen, and OnHide sets it
        // back to 1.
        Time.timeScale = 0f;
    }

    protected override void OnHide()
    {
        Time.timeScale = 1f;
    }

    public void SetControls(string controls)
    {
        Options.DriftControls = controls;
        CloseScreen();
    }

    public override void OnHardwareBackPressed()
    {
        uiManager.LoadScene(SceneName.Lobby);
    }
}
