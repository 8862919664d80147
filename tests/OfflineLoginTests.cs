using System;
using EVTELIX.Network.Thrift.Model;
using NUnit.Framework;

/// <summary>
/// Through the start's own wiring: the start scene's ServiceBindings binds the
/// offline services, and the game's login code runs on them.
/// </summary>
public class OfflineLoginTests : StartedGame
{
	[Test]
	public void NewPlayerGetsAProfileWithTheStarterCarAndKeepsItOnTheNextStart()
	{
		// The start scene's binding resolves the network client to the offline one.
		Assert.IsInstanceOf<OfflineClient>(DependencyInjector.Resolve<EVTELIX.Network.Client>());
		bool registered = false;
		// The callback has run by the time the call returns, so the offline login completes
		// synchronously.
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(() => registered = true);
		Assert.IsTrue(registered);
		Assert.AreEqual(OfflineModeManager.STARTER_CAR, Settings.Profile.PlayerCars.CurrentCar.StockCar.AssetName);
		long id = Settings.Profile.Id;
		// A new player's name is the default prefix followed by his id.
		Assert.AreEqual(network_commonConstants.DEFAULT_PLAYER_NAME_PREFIX + id, Settings.Profile.Username);

		// Starting again has to load the same profile back from storage.
		Start();
		Assert.AreEqual(id, Settings.Profile.Id);
		Assert.AreEqual(OfflineModeManager.STARTER_CAR, Settings.Profile.PlayerCars.CurrentCar.StockCar.AssetName);
		// The stored profile keeps its creation time and its licence for the starter car's class.
		Assert.Greater(Settings.Profile.TimeCreated, 0);
		Assert.IsTrue(Settings.Profile.Locks.IsUnlocked(Settings.Profile.PlayerCars.CurrentCar.StockCar));
	}

	[Test]
	public void StoredProfileLogsInByNameAndPasswordAndAWrongPasswordIsRefused()
	{
		var playerManager = DependencyInjector.Resolve<PlayerManager>();
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		long racer = Settings.Profile.Id;
		playerManager.UpdateProfile(new UpdateProfileRequest { Username = "racer" }, null, null);
		playerManager.ChangePassword("secret", null, null);
		// A second registration makes another player while "racer" stays stored.
		DependencyInjector.Resolve<LoginManager>().RegisterPlayerAndLogin(null);
		Assert.AreNotEqual(racer, Settings.Profile.Id);

		Start();
		var loginManager = DependencyInjector.Resolve<LoginManager>();
		Exception refusal = null;
		loginManager.LoginExistingProfile("racer", "guess", () => Assert.Fail("logged in"), e => refusal = e);
		// A wrong password goes to the error callback and leaves the current profile in place.
		Assert.AreEqual(ResponseError.AUTHENTICATION_ERROR, ((ClientServerException)refusal).Error);
		Assert.AreNotEqual(racer, Settings.Profile.Id);

		bool loggedIn = false;
		loginManager.LoginExistingProfile("racer", "secret", () => loggedIn = true, e => Assert.Fail(e.ToString()));
		Assert.IsTrue(loggedIn);
		Assert.AreEqual(racer, Settings.Profile.Id);
	}
}
