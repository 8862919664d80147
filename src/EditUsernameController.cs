/// <summary>
/// The profile card's rename window: the account popup in its name form, EditName, which is the
/// popup's mode until Init says otherwise.
/// </summary>
public class EditUsernameController : ProfileEditPopupScreen
{
}
