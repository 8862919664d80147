using NUnit.Framework;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's start: its start scene binds the game's services and loads the first scene,
/// whose screen routes a new player through the race tutorial to the garage's no-profile screen,
/// and a returning one to the garage.
/// </summary>
public class OfflineStartTests : StartedGame
{
	[Test]
	public void StartLoadsTheFirstSceneOnTheSettingsSavedInTheDataFolder()
	{
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		Assert.IsNotNull(DependencyInjector.Resolve<UIManager>().GetScreen<VMNoProfileScreen>());
		Assert.IsNull(Settings.Profile);

		Settings.Profile = new EVTELIX.Profile(Settings, 7, new byte[0]);
		Settings.Loader.Save(Settings);
		Start();
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		Assert.AreEqual(7, Settings.Profile.Id);
	}
}
