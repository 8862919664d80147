using NUnit.Framework;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's start (job 1): its start scene binds the game's services and loads the first scene.
/// </summary>
public class OfflineStartTests : StartedGame
{
	[Test]
	public void StartLoadsTheFirstSceneOnTheSettingsSavedInTheDataFolder()
	{
		Assert.AreEqual("FirstScene", SceneManager.GetActiveScene().name);
		Assert.IsNull(Settings.Profile);

		Settings.Profile = new EVTELIX.Profile(Settings, 7, new byte[0]);
		Settings.Loader.Save(Settings);
		Start();
		Assert.AreEqual("FirstScene", SceneManager.GetActiveScene().name);
		Assert.AreEqual(7, Settings.Profile.Id);
	}
}
