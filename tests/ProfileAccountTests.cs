using System.Linq;
using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Jobs 4 and 5 through the started game: a forgotten password is asked for by name or e-mail
/// (too short a name is refused first); the profile screen's account page lists the other stored
/// profile and switches to it, which logs it in and goes to the lobby.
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
	}
}
