/// <summary>
/// The screen the profile card's "change profile" button opens. Its page on the screen's prefab,
/// ProfileEditSwitchPage, lists the stored profiles to switch to, add or remove, and links the
/// sign-in services. Back returns to the screen under it in the window history (the garage the
/// card was opened from).
/// </summary>
public class ProfileSelectController : NguiScreenController
{
	public override void OnBackPressed()
	{
		System.Type previous = WindowHistory.Pop() ?? typeof(VMGarageMain);
		CloseScreen(() => uiManager.OpenViewOrScreen(previous));
	}
}
