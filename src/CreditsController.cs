using UnityEngine;
using DarkTonic.MasterAudio;

public class CreditsController : NguiScreenController
{
    [SerializeField]
    UIScrollViewAutoScroller autoScroller;

    protected override void OnStart()
    {
        // When automatic scrolling ends, the screen acts as if back was pressed.
        autoScroller.OnScrollFinish += OnScrollerFinish;

    }

    void OnScrollerFinish()
    {
        OnBackPressed();
    }

    /// <summary>
    /// Back returns to the settings the page was opened from.
    /// </summary>
    public override void OnBackPressed()
    {
        CloseScreen(() => uiManager.Open<SettingsController>());
    }
}
