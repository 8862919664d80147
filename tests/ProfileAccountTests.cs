using System.Linq;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Through the started game: a forgotten password is asked for by name or e-mail
/// (too short a name is refused first); the profile screen's account page lists the other stored
/// profile and switches to it, which logs it in and goes to the lobby; the garage's own card
/// shows the player and leads to the account page, where the name and password are changed; the
/// account page's back goes to the lobby. On an Android device, which has the Facebook app, the
/// garage preview's share posts its picture and the account page links and unlinks Facebook.
/// </summary>
public class ProfileAccountTests : StartedGame
{
	[Test]
	public void RestorePasswordAndSwitchToAnotherStoredProfile()
	{
		var loginManager = DependencyInjector.Resolve<LoginManager>();
		loginManager.RegisterPlayerAndLogin(null);
		long first = Settings.Profile.Id;
		loginManager.RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		long second = Settings.Profile.Id;
		Assert.AreNotEqual(first, second);

		var uiManager = DependencyInjector.Resolve<UIManager>();
		var restore = uiManager.Open<RestorePasswordScreenController>();
		var input = restore.GetComponentInChildren<UIInput>(true);
		input.value = "ab";
		restore.RestorePassword();
		Assert.AreEqual("labelLoginTooShort", uiManager.GetScreen<Alert>().GetComponentsInChildren<UILabel>(true).Select(l => l.text).First(t => t == "labelLoginTooShort"));
		Engine.Run(0.5f);

		bool opened = false;
		uiManager.LoadScene<ProfileScreen>(SceneName.Lobby, screen =>
		{
			screen.Init(ProfileScreen.StartingTab.ProfileEditSwitch);
			opened = true;
		});
		Engine.Run(2f);
		Assert.IsTrue(opened);
		var page = UnityEngine.Object.FindObjectsOfType<ProfileEditSwitchPage>().First(p => p.gameObject.activeInHierarchy);
		var other = page.GetComponentsInChildren<ProfileItemController>(false).Single();
		Assert.AreEqual(first, other.ProfileId);

		page.OnSwitchProfilePressed(other);
		Engine.Run(3f);
		Assert.AreEqual(first, Settings.Profile.Id);
		Assert.AreEqual("Lobby", SceneManager.GetActiveScene().name);
		// The lobby closed the loading view it came behind.
		Assert.IsNotNull(uiManager.GetScreen<LobbyScreen>());
		Assert.IsNull(uiManager.GetScreen<LoadingScreenBaseController>());
	}

	[Test]
	public void AProfileRemovedOnTheAccountPageStaysRemovedOnTheNextStart()
	{
		var loginManager = DependencyInjector.Resolve<LoginManager>();
		loginManager.RegisterPlayerAndLogin(null);
		long first = Settings.Profile.Id;
		loginManager.RegisterPlayerAndLogin(null);
		Engine.Run(2f);
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.LoadScene<ProfileScreen>(SceneName.Lobby, screen => screen.Init(ProfileScreen.StartingTab.ProfileEditSwitch));
		Engine.Run(2f);
		var page = UnityEngine.Object.FindObjectsOfType<ProfileEditSwitchPage>().First(p => p.gameObject.activeInHierarchy);

		page.OnRemoveProfilePressed(page.GetComponentsInChildren<ProfileItemController>(false).Single());
		Engine.Run(0.5f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(1f);
		Assert.IsNull(Settings.GetProfile(first));

		Start();
		Assert.IsNull(Settings.GetProfile(first));
		Assert.AreEqual(1, Settings.Profiles.Count());
	}

	[Test]
	public void OwnCardLeadsToTheAccountPageWhereNameAndPasswordChange()
	{
		var uiManager = DependencyInjector.Resolve<UIManager>();
		uiManager.GetScreen<VMNoProfileScreen>().OnNewPlayerPressed();
		Engine.Run(2f);
		uiManager.GetScreen<FirstCarController>().OnOkPressed();
		Engine.Run(2f);
		uiManager.GetScreen<VMGarageMain>().Profile();
		Engine.Run(1f);
		var card = uiManager.GetScreen<ProfileShortController>();
		Assert.AreEqual(Settings.Profile.Username, card.GetComponentInChildren<ShortProfileInfo>().PlayerName);

		card.ChangeProfile();
		Engine.Run(1f);
		var page = uiManager.GetScreen<ProfileSelectController>().GetComponentInChildren<ProfileEditSwitchPage>();
		page.OnEditNamePressed();
		Engine.Run(1f);
		Field<UnityEngine.UI.InputField>(uiManager.GetScreen<ProfileEditPopupScreen>(), "firstInputField").text = "ab";
		uiManager.GetScreen<ProfileEditPopupScreen>().OnApplyPressed();
		Engine.Run(1f);
		uiManager.GetScreen<Alert>().OnPositivePressed();
		Engine.Run(1f);
		Field<UnityEngine.UI.InputField>(uiManager.GetScreen<ProfileEditPopupScreen>(), "firstInputField").text = "Speedy";
		uiManager.GetScreen<ProfileEditPopupScreen>().OnApplyPressed();
		Engine.Run(1f);
		Assert.AreEqual("Speedy", Settings.Profile.Username);
		Assert.AreEqual("Speedy", Field<UnityEngine.UI.Text>(page, "nameText").text);

		// A first password needs no current one; once set, the page shows it is.
		page.OnEditPasswordPressed();
		Engine.Run(1f);
		var popup = uiManager.GetScreen<ProfileEditPopupScreen>();
		Field<UnityEngine.UI.InputField>(popup, "secondInputField").text = "secret";
		Field<UnityEngine.UI.InputField>(popup, "thirdInputField").text = "secret";
		popup.OnApplyPressed();
		Engine.Run(1f);
		Assert.IsTrue(Settings.Profile.PasswordSet);
		Assert.AreEqual("******", Field<UnityEngine.UI.Text>(page, "passwordText").text);

		// Adding a profile goes to the welcome screen; back from it, the logged-in player's
		// session leads to the account page in the lobby.
		page.OnAddProfilePressed();
		Engine.Run(3f);
		uiManager.GetScreen<WelcomeScreen>().OnBackPressed();
		Engine.Run(3f);
		Assert.AreEqual("Lobby", SceneManager.GetActiveScene().name);
		Assert.IsNotNull(uiManager.GetScreen<ProfileScreen>());
		Assert.IsNull(uiManager.GetScreen<LoadingScreenBaseController>());

		// The restore password form points the top bar at itself; its back closes it, and the bar
		// follows the page again, whose back goes to the lobby's greeting.
		uiManager.GetScreen<ProfileScreen>().GetComponentInChildren<ProfileEditSwitchPage>().OnRestorePasswordPressed();
		Engine.Run(1f);
		UICamera.Tap(uiManager.TopPanel.transform.Find("Button-Back").gameObject);
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<ProfileEditPopupScreen>());
		UICamera.Tap(uiManager.TopPanel.transform.Find("Button-Back").gameObject);
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<ProfileScreen>());
		Assert.IsNotNull(uiManager.GetScreen<LobbyScreen>());
		// The greeting's garage button: the bar goes with it, the garage has its own.
		uiManager.GetScreen<LobbyScreen>().OnGaragePressed();
		Engine.Run(4f);
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());
		Assert.IsFalse(uiManager.TopPanel.gameObject.activeSelf);
	}

	[Test]
	public void OnAnAndroidDeviceWithTheFacebookAppThePreviewSharesAndTheAccountPageLinksFacebook()
	{
		Application.platform = RuntimePlatform.Android;
		try
		{
			Start();
			PassTutorial();
			var uiManager = NewPlayerInTheGarage();
			uiManager.GetScreen<VMGarageMain>().PreviewCar();
			Engine.Run(1f);
			var preview = uiManager.GetScreen<CarPreviewController>().GetComponentInChildren<CarPreview>();
			Assert.IsTrue(Field<UnityEngine.UI.Button>(preview, "facebookBtn").gameObject.activeSelf);
			int photos = Facebook.Unity.FB.Photos.Count;
			preview.OnSharePressed();
			Engine.Run(1f);
			Assert.AreEqual(photos + 1, Facebook.Unity.FB.Photos.Count);
			uiManager.GetScreen<CarPreviewController>().OnBackPressed();
			Engine.Run(1f);

			uiManager.GetScreen<VMGarageMain>().Profile();
			Engine.Run(1f);
			// The card's share posts the card, a part of the screen the preview posted whole.
			uiManager.GetScreen<ProfileShortController>().TakeScreenShot();
			Engine.Run(1f);
			Assert.Less(Facebook.Unity.FB.Photos[photos + 1].Length, Facebook.Unity.FB.Photos[photos].Length);
			uiManager.GetScreen<ProfileShortController>().ChangeProfile();
			Engine.Run(1f);
			var page = uiManager.GetScreen<ProfileSelectController>().GetComponentInChildren<ProfileEditSwitchPage>();
			Assert.IsTrue(Field<GameObject>(page, "facebookLoginRoot").activeSelf);
			page.OnLogInOutFacebookPressed();
			Engine.Run(1f);
			Assert.IsNull(uiManager.GetScreen<Alert>());
			Assert.IsTrue(Settings.Profile.IsConnectedToFacebook);
			page.OnLogInOutFacebookPressed();
			Engine.Run(1f);
			Assert.IsFalse(Settings.Profile.IsConnectedToFacebook);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Test]
	public void TheDeviceBackClosesTheEditPopupAndThenTheAccountPage()
	{
		var uiManager = NewPlayerInTheGarage();
		uiManager.GetScreen<VMGarageMain>().Profile();
		Engine.Run(1f);
		uiManager.GetScreen<ProfileShortController>().ChangeProfile();
		Engine.Run(1f);
		uiManager.GetScreen<ProfileSelectController>().GetComponentInChildren<ProfileEditSwitchPage>().OnEditNamePressed();
		Engine.Run(1f);
		// The popup's back is the screens' default: it closes; the page under it keeps the key's press.
		Input.Hold(KeyCode.Escape, 1);
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<ProfileEditPopupScreen>());
		Assert.IsNotNull(uiManager.GetScreen<ProfileSelectController>());
		Input.Hold(KeyCode.Escape, 1);
		Engine.Run(1f);
		Assert.IsNull(uiManager.GetScreen<ProfileSelectController>());
		Assert.IsNotNull(uiManager.GetScreen<VMGarageMain>());
	}

	private static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
	}
}
