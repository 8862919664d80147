/// <summary>
/// The screen the profile card's "change profile" button opens. Its page on the screen's prefab,
/// ProfileEditSwitchPage, lists the stored profiles to switch to, add or remove, and links the
/// sign-in services.
/// </summary>
public class ProfileSelectController : NguiScreenController
{
}
