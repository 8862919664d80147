/// <summary>
/// Routes the back action on this subscreen to VMResultScreen's maintenance-close handler, if that
/// screen is open.
/// </summary>
public class VMResultScreenMaintenance : DeprecatedViewModelAbstract
{
    public override void OnBackPressed()
    {
        VMResultScreen resultScreenController = uiManager.GetScreen<VMResultScreen>();
        if (resultScreenController != null)
            resultScreenController.OnCloseMaintenencePressed();
    }
}
