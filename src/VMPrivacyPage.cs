/// <summary>
/// Back closes this page and returns to the settings screen.
/// </summary>
public class VMPrivacyPage : DeprecatedViewModelAbstract
{
	public VMPrivacyPage()
	{
	}

	public override void OnBackPressed()
	{
		CloseScreen(() => uiManager.Open<VMSettings>());
	}
}
