/// <summary>
/// Checks an arcade name. An empty name, or one with anything but ASCII letters, digits, underscore
/// or space, shows an alert. Otherwise, in ArcadeClient.CheckName's callback, the name is saved to
/// the profile and the screen closes.
/// </summary>
public class VMArcadeUsername : DeprecatedViewModelAbstract
{
    [Inject]
    private ArcadeClient arcadeClient;
    public void Save(string username)
    {
        if (username.Length == 0)
        {
            uiManager.Alert.Message("labelEnterName", "buttonLabelOk");
        }
        else if (!System.Text.RegularExpressions.Regex.Match(username, "^[a-zA-Z0-9_ ]+$").Success)
        {
            uiManager.Alert.Message("errorUsernameCharacters", "buttonLabelOk");
        }else
        {
            arcadeClient.CheckName(username, s =>
            {
                settings.Profile.Username = username;
                CloseScreen();
            });
        }
    }
}
