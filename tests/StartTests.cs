using NUnit.Framework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Through the started game: the first scene's screen routes a new player to
/// the race tutorial, whose prompts wait for their HUD button; the tutorial ends in the garage,
/// where the new player registers and gets the first car; a returning player starts at the
/// garage's welcome screen; the sign-in's back returns to the screen it came from.
/// </summary>
public class StartTests : StartedGame
{
	protected override bool StopsAtTutorial
	{
		get { return true; }
	}

	[Test]
	public void NewPlayerRunsTheTutorialRegistersAndComesBackToTheWelcomeScreen()
	{
		var uiManager = DependencyInjector.Resolve<UIManager>();
		Assert.AreEqual("RaceTutorial", SceneManager.GetActiveScene().name);
		var prompt = uiManager.GetScreen<TutorialMessageScreen>();
		Assert.IsNotNull(prompt);
		Assert.AreEqual(0f, Time.timeScale);

		var hud = Object.FindObjectOfType<DragHud>();
		Assert.IsTrue(hud.AccelTutor);
		hud.AcceleratorDown();
		Engine.Run(1f);
		Assert.AreEqual(1f, Time.timeScale);
		Assert.IsFalse(hud.AccelTutor);
		Assert.IsNull(uiManager.GetScreen<TutorialMessageScreen>());

		// The rest of the tutorial, to the garage where a new player makes a profile.
		PassTutorial();
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		var noProfile = uiManager.GetScreen<VMNoProfileScreen>();
		Assert.IsNotNull(noProfile);
		Assert.IsNull(Settings.Profile);
		// The sign-in's back key returns to the screen it came from, which takes the next press.
		noProfile.OnSignInPressed();
		Engine.Run(1f);
		Input.Hold(KeyCode.Escape, 1);
		Engine.Run(1f);
		noProfile = uiManager.GetScreen<VMNoProfileScreen>();
		noProfile.OnNewPlayerPressed();
		Engine.Run(2f);
		Assert.IsNotNull(uiManager.GetScreen<FirstCarController>());
		// The first car shows with the loading view it came behind gone.
		Assert.IsNull(uiManager.GetScreen<LoadingScreenBaseController>());
		Assert.AreEqual(OfflineModeManager.STARTER_CAR, Settings.Profile.PlayerCars.CurrentCar.StockCar.AssetName);

		// The player comes back: the first scene routes to the garage's welcome screen.
		Start();
		Assert.AreEqual("Garage", SceneManager.GetActiveScene().name);
		Assert.IsNotNull(DependencyInjector.Resolve<UIManager>().GetScreen<WelcomeScreen>());
		DependencyInjector.Resolve<UIManager>().GetScreen<WelcomeScreen>().LoginExistingAccount();
		Engine.Run(1f);
		Input.Hold(KeyCode.Escape, 1);
		Engine.Run(1f);
		Assert.IsNotNull(DependencyInjector.Resolve<UIManager>().GetScreen<WelcomeScreen>());
	}
}
