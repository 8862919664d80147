/// <summary>
/// Forwards the hint and photo-finish share button presses from the main result subscreen to the
/// open VMResultScreen, and does nothing when that screen is not open.
/// </summary>
public class VMResultScreenMain : DeprecatedViewModelAbstract
{
    public void Hints()
    {
        VMResultScreen resultScreenController = uiManager.GetScreen<VMResultScreen>();
        if (resultScreenController != null)
            resultScreenController.OnHintsPressed();
    }

    public void OnPhotofinishSharePressed()
    {
        VMResultScreen resultScreenController = uiManager.GetScreen<VMResultScreen>();
        if (resultScreenController != null)
            resultScreenController.OnPhotofinishSharePressed();
    }
}
