/*
 * Sets the victory caption, preferring a special-appearance key for opponents that have one, and
 * closes the screen as soon as it is shown.
 */
using EVTELIX;
using N2O.Util;
using UnityEngine;

public class WinRaceScreenController : NguiScreenController
{
    [SerializeField]
    protected UILabel raceWinLabel;

    protected override void OnShow()
    {
        CloseScreen();
    }

    public void SetWinLabel(string key = null)
    {
        // Uses the generic win text when the given key is not found.
        if (key.IsLocalizationKeyExists())
        {
            raceWinLabel.text = key.Localize();
        }
        else
        {
            raceWinLabel.text = "labelYouWin".Localize();
        }
    }

    public void SetWinLabel (FullStatistics opponent)
    {
        SetWinLabel();

        // If win against car with special appearance - try to set that caption
        var specialWinLabel = "labelSpecialAppearanceYouWin";
        if (opponent.HasSpecialAppearance)
        {
            // Appends the appearance name in title case. If the resulting key does not exist, the
            // generic label set above stays.
            specialWinLabel += opponent.SpecialAppearance.ToString().ToTitleCase();
        }
        if (opponent.HasSpecialAppearance && specialWinLabel.IsLocalizationKeyExists())
        {
            raceWinLabel.text = specialWinLabel.Localize();
        }
    }
}
