using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Signs in to a profile stored on this device by its name and password; the login goes on to
/// the lobby, and a refused one stays here with the error shown.
/// </summary>
public class SignInScreen : ScreenController
{
	[Inject] private LoginManager loginManager;

	[SerializeField] private InputField nameInput;
	[SerializeField] private InputField passwordInput;

	public void SignIn()
	{
		uiManager.Loading.ShowLoadingTips(() => loginManager.LoginExistingProfile(nameInput.text, passwordInput.text, null, e => uiManager.Loading.Hide()));
	}

	public override void OnBackPressed()
	{
		// Back to the screen the sign-in came from: the welcome screen with a profile (as
		// VMZeroScreen routes), else the no-profile screen.
		CloseScreen(() => { if (Settings.Profile != null) uiManager.Open<WelcomeScreen>(); else uiManager.Open<VMNoProfileScreen>(); });
	}
}
